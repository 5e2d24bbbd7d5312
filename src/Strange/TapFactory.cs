/*
 * A generic factory for Behaviour prefabs. When pooled, Awake creates prewarmCount instances and
 * passes each to ReleaseInstance before running the base View Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using PrineRex.Utils.Tools;

namespace PrineRex.Strange
{
    public partial class TapFactory<T> : View where T : Behaviour
    {
        [SerializeField] private T prefab;
        [SerializeField] private bool pooled;
        [SerializeField, Conditional("pooled")] private int prewarmCount;
        [SerializeField, Conditional("pooled")] private bool deactivateOnRelease = true;
        private readonly Queue<T> instances = new Queue<T>();

        protected override void Awake()
        {
            if(pooled)
            {
                for(var i = 0; i < prewarmCount; i++) ReleaseInstance(CreateInstance());
            }
            base.Awake();
        }

        /// <summary>
        /// Virtual so subclasses can change how each instance is built.
        /// </summary>
        protected virtual T CreateInstance()
        {
            return Instantiate(prefab);
        }
    }
}
