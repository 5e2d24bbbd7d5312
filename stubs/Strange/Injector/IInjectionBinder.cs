// Stand-in for StrangeIoC's strange.extensions.injector.api.IInjectionBinder (the library is not rebuilt here).
using System;
using strange.extensions.injector.impl;

namespace strange.extensions.injector.api
{
    public interface IInjectionBinder
    {
        Injector injector { get; }
        InjectionBinding Bind<T>();
        InjectionBinding Bind(Type key);
        T GetInstance<T>();
    }
}
