// Stand-in for StrangeIoC's injector (the library is not rebuilt here).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace strange.extensions.injector.impl
{
    /// <summary>
    /// Fills [Inject] fields and properties (private, protected and inherited ones too), then calls
    /// the [PostConstruct] methods. Each object is injected once; later calls leave it as it is.
    /// </summary>
    public class Injector
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private readonly InjectionBinder binder;
        private readonly ConditionalWeakTable<object, object> injected = new ConditionalWeakTable<object, object>();

        internal Injector(InjectionBinder binder)
        {
            this.binder = binder;
        }

        public void Inject(object target)
        {
            Inject(target, null);
        }

        /// <summary>
        /// Members whose type is a key of extras get that value instead of the binder's (a signal's
        /// payload, a mediator's view).
        /// </summary>
        internal void Inject(object target, Dictionary<Type, object> extras)
        {
            if(!injected.TryAdd(target, null)) return;
            for(var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach(var field in type.GetFields(Members))
                    if(field.IsDefined(typeof(InjectAttribute), false)) field.SetValue(target, Resolve(field.FieldType, extras, target));
                foreach(var property in type.GetProperties(Members))
                    if(property.IsDefined(typeof(InjectAttribute), false)) property.SetValue(target, Resolve(property.PropertyType, extras, target));
            }
            foreach(var method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                if(method.IsDefined(typeof(PostConstructAttribute), true)) method.Invoke(target, null);
        }

        private object Resolve(Type type, Dictionary<Type, object> extras, object target)
        {
            object value;
            if(extras != null && extras.TryGetValue(type, out value)) return value;
            return binder.GetInstance(type, target);
        }
    }
}
