// Stand-in for StrangeIoC's mediation binding (the library is not rebuilt here).
using strange.framework.impl;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A view type and its mediators, added in the order they were bound.
    /// </summary>
    public class MediationBinding : Binding
    {
        public MediationBinding ToMediator<T>() where T : Mediator
        {
            values.Add(typeof(T));
            return this;
        }

        public MediationBinding To<T>() where T : Mediator
        {
            return ToMediator<T>();
        }
    }
}
