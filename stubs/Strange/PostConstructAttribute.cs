// Stand-in for StrangeIoC's global PostConstruct attribute (the library is not rebuilt here).
using System;

/// <summary>
/// Marks a public method that the injector calls once the object's [Inject] members are set.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PostConstructAttribute : Attribute
{
}
