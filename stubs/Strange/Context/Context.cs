// Stand-in for StrangeIoC's context base (the library is not rebuilt here).
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
    /// <summary>
    /// Owns the three binders; IInjectionBinder is bound to its own binder. Views register with the
    /// current context: the last one made, until its ContextView is destroyed.
    /// </summary>
    public abstract class Context
    {
        internal static Context current;

        public readonly IInjectionBinder injectionBinder = new InjectionBinder();
        public readonly MediationBinder mediationBinder;
        public readonly CommandBinder commandBinder;

        protected Context(MonoBehaviour view)
        {
            mediationBinder = new MediationBinder(injectionBinder);
            commandBinder = new CommandBinder(injectionBinder);
            injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
            current = this;
        }

        public abstract void Start();
    }
}
