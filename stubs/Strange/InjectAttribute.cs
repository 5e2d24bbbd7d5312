// Stand-in for StrangeIoC's global Inject attribute (the library is not rebuilt here).
using System;

/// <summary>
/// Marks a field or property that the injector fills from the injection binder.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
}
