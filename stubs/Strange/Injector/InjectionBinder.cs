// Stand-in for StrangeIoC's injection binder (the library is not rebuilt here).
using System;
using System.Collections.Generic;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
    public class InjectionBinder : IInjectionBinder
    {
        private readonly Dictionary<Type, InjectionBinding> bindings = new Dictionary<Type, InjectionBinding>();

        public InjectionBinder()
        {
            injector = new Injector(this);
        }

        public Injector injector { get; }

        public InjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        /// <summary>
        /// Returns the key's existing binding when there is one.
        /// </summary>
        public InjectionBinding Bind(Type key)
        {
            InjectionBinding binding;
            if(!bindings.TryGetValue(key, out binding)) bindings[key] = binding = new InjectionBinding(key);
            return binding;
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T), null);
        }

        /// <summary>
        /// A value is injected the first time it is handed out; a singleton is stored before it is
        /// injected, so two singletons may inject each other.
        /// </summary>
        internal object GetInstance(Type key, object target)
        {
            InjectionBinding binding;
            if(!bindings.TryGetValue(key, out binding))
                throw new InvalidOperationException("No injection binding for " + key + (target == null ? "" : ", injecting " + target.GetType()));
            if(binding.hasValue)
            {
                if(binding.value != null) injector.Inject(binding.value);
                return binding.value;
            }
            var instance = Activator.CreateInstance(binding.type, true);
            if(binding.singleton) binding.ToValue(instance);
            injector.Inject(instance);
            return instance;
        }
    }
}
