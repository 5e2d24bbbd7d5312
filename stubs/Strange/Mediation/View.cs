// Stand-in for StrangeIoC's strange.extensions.mediation.impl.View (the library is not rebuilt here).
using System.Collections.Generic;
using strange.extensions.context.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// Registers with the current context on Awake, or on Start when no context existed at Awake (the
    /// context view is added to the scene last). On destroy, its mediators get OnRemove.
    /// </summary>
    public class View : MonoBehaviour
    {
        internal List<Mediator> mediators;

        protected virtual void Awake()
        {
            if(Context.current != null) Register();
        }

        protected virtual void Start()
        {
            if(mediators == null && Context.current != null) Register();
        }

        protected virtual void OnDestroy()
        {
            if(mediators == null) return;
            foreach(var mediator in mediators) mediator.OnRemove();
        }

        private void Register()
        {
            mediators = new List<Mediator>();
            Context.current.mediationBinder.Register(this);
        }
    }
}
