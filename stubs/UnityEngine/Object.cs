// Stand-in for Unity's UnityEngine.Object (the engine is not rebuilt here): a destroyed object equals null.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";

        internal bool destroyed;

        public virtual string name
        {
            get => objectName;
            set => objectName = value ?? "";
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            if (original is Component component)
            {
                Scene.CloneTree(component.gameObject, parent, map);
                return (T)map[component];
            }
            if (original is GameObject gameObject)
            {
                return (T)(Object)Scene.CloneTree(gameObject, parent, map);
            }
            var copy = (T)Fields.NewInstance(original.GetType());
            copy.name = original.name + "(Clone)";
            Fields.CopySerialized(original, copy, map);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Scene.ScheduleDestroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.dontDestroyOnLoad = true;
            }
        }

        /// <summary>
        /// Only components under scene roots are searched, so a GameObject type gives null here,
        /// unlike Unity.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var root in Scene.roots.ToArray())
            {
                var found = root.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => !IsNull(exists);

        public override bool Equals(object other) => ReferenceEquals(this, other) || other == null && IsNull(this);

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name + " (" + GetType().FullName + ")";

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
    }
}
