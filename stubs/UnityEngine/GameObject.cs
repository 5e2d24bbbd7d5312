// Stand-in for Unity's UnityEngine.GameObject (the engine is not rebuilt here): an object in the scene carrying components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        internal bool dontDestroyOnLoad;
        internal bool activeFlag = true;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset, bool rect = false)
        {
            this.name = name;
            this.asset = asset;
            var t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            if (!asset) Scene.roots.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => activeFlag;

        public bool activeInHierarchy => activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Active and part of the scene (not a detached prefab asset): lifecycle messages apply.</summary>
        internal bool activeInScene => activeInHierarchy && !transform.root.gameObject.asset && !destroyed;

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            activeFlag = value;
            Scene.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType) => AddComponent(componentType, true);

        internal Component AddComponent(Type type, bool fill)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var required in require.types)
                {
                    if (required != null && !required.IsAbstract && GetComponent(required) == null)
                    {
                        AddComponent(required, fill);
                    }
                }
            }
            if (type == typeof(RectTransform) || type == typeof(Transform))
            {
                if (!(transform is RectTransform) && type == typeof(RectTransform)) Transform.SwapToRect(this);
                return transform;
            }
            // An abstract type gives back an existing matching component, or null, where Unity
            // refuses to add an abstract component and logs an error.
            if (type.IsAbstract) return GetComponent(type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            Scene.Register(component);
            if (fill) Fields.FillDefaults(component);
            component.RefreshState();
            return component;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            Collect(this, result, includeInactive);
            return result.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var found = t.gameObject.GetComponent(typeof(T));
                if (found != null) return (T)(object)found;
            }
            return default;
        }

        private static void Collect<T>(GameObject go, List<T> result, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            result.AddRange(go.components.Where(c => !c.destroyed).OfType<T>());
            foreach (var child in go.transform.children.ToArray())
            {
                Collect(child.gameObject, result, includeInactive);
            }
        }
    }
}
