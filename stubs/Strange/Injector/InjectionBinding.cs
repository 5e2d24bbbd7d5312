// Stand-in for StrangeIoC's injection binding (the library is not rebuilt here).
using System;

namespace strange.extensions.injector.impl
{
    /// <summary>
    /// What a key type resolves to: a new instance of the bound type each time, one shared instance
    /// (ToSingleton), or a given value (ToValue).
    /// </summary>
    public class InjectionBinding
    {
        internal Type type;
        internal bool singleton;
        internal bool hasValue;
        internal object value;

        public InjectionBinding(Type key)
        {
            type = key;
        }

        public InjectionBinding To<T>()
        {
            type = typeof(T);
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            singleton = true;
            return this;
        }

        public InjectionBinding ToValue(object value)
        {
            this.value = value;
            hasValue = true;
            return this;
        }
    }
}
