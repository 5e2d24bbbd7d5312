// Part of the UnityEngine stand-in (not a Unity type): finds and calls Unity's messages (Awake, Start, Update...) by reflection.
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        private static readonly ConcurrentDictionary<(Type, string), MethodInfo> Methods = new ConcurrentDictionary<(Type, string), MethodInfo>();

        /// <summary>Calls the most-derived parameterless method of that name, of any access; an exception is logged.</summary>
        internal static object Call(Component c, string method)
        {
            var m = Find(c.GetType(), method);
            if (m == null) return null;
            try
            {
                return m.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        private static MethodInfo Find(Type type, string method) => Methods.GetOrAdd((type, method), key =>
        {
            for (var t = key.Item1; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                var m = t.GetMethod(key.Item2, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        });
    }
}
