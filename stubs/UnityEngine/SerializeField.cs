// Stand-in for Unity's UnityEngine.SerializeField (the engine is not rebuilt here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
