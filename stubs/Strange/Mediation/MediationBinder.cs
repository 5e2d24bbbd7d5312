// Stand-in for StrangeIoC's mediation binder (the library is not rebuilt here).
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;

namespace strange.extensions.mediation.impl
{
    public class MediationBinder
    {
        private readonly Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();
        private readonly IInjectionBinder injectionBinder;

        public MediationBinder(IInjectionBinder injectionBinder)
        {
            this.injectionBinder = injectionBinder;
        }

        /// <summary>
        /// Bindings are by the view's exact type. Returns the existing binding when there is one.
        /// </summary>
        public MediationBinding BindView<T>() where T : View
        {
            MediationBinding binding;
            if(!bindings.TryGetValue(typeof(T), out binding)) bindings[typeof(T)] = binding = new MediationBinding();
            return binding;
        }

        public MediationBinding Bind<T>() where T : View
        {
            return BindView<T>();
        }

        /// <summary>
        /// Injects the view, then adds, injects (with the view) and registers each bound mediator.
        /// </summary>
        internal void Register(View view)
        {
            injectionBinder.injector.Inject(view);
            MediationBinding binding;
            if(!bindings.TryGetValue(view.GetType(), out binding)) return;
            var extras = new Dictionary<Type, object>();
            for(var type = view.GetType(); type != typeof(View).BaseType; type = type.BaseType) extras[type] = view;
            foreach(var type in binding.values)
            {
                var mediator = (Mediator)view.gameObject.AddComponent(type);
                view.mediators.Add(mediator);
                injectionBinder.injector.Inject(mediator, extras);
                mediator.OnRegister();
            }
        }
    }
}
