// Stand-in for Unity's UnityEngine.ExecuteInEditMode (the engine is not rebuilt here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
