// Stand-in for Unity's UnityEngine.PropertyAttribute (the engine is not rebuilt here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }
}
