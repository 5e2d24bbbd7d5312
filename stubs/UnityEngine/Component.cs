// Stand-in for Unity's UnityEngine.Component (the engine is not rebuilt here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken;
        internal bool live;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject != null ? gameObject.name : base.name;
            set
            {
                if (gameObject != null) gameObject.name = value;
                else base.name = value;
            }
        }

        internal virtual bool EnabledFlag => true;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        /// <summary>Brings Awake/OnEnable/OnDisable up to date with the object's state in the scene.</summary>
        internal void RefreshState()
        {
            if (destroyed) return;
            var active = gameObject.activeInScene;
            if (active && !awoken)
            {
                awoken = true;
                Lifecycle.Call(this, "Awake");
                if (destroyed) return;
                active = gameObject.activeInScene;
            }
            var shouldLive = active && EnabledFlag;
            if (shouldLive == live) return;
            live = shouldLive;
            if (live)
            {
                Lifecycle.Call(this, "OnEnable");
            }
            else
            {
                Lifecycle.Call(this, "OnDisable");
                if (!gameObject.activeInScene) Scene.StopCoroutines(this);
            }
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            if (live)
            {
                live = false;
                Lifecycle.Call(this, "OnDisable");
            }
            Scene.StopCoroutines(this);
            if (awoken) Lifecycle.Call(this, "OnDestroy");
            destroyed = true;
        }
    }
}
