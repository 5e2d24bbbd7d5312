using JetBrains.Annotations;
using strange.extensions.injector.api;
using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Creates windows from the prefab named after the window type, under the window canvas. The
    /// window is not shown; callers call Show.
    /// </summary>
    [UsedImplicitly]
    public class WindowFactory
    {
        [Inject]
        private WindowModel windowModel;

        [Inject]
        private IInjectionBinder injectionBinder;

        public T CreateWindow<T>() where T : Window
        {
            var prefab = Resources.Load<T>(typeof(T).Name);
            return Object.Instantiate(prefab, windowModel.WindowsParent);
        }

        public T CreateWindow<T, TCtor>() where T : Window where TCtor : IWindowConstructor<T>, new()
        {
            return CreateWindow<T, TCtor>(new TCtor());
        }

        /// <summary>
        /// The constructor is injected here, so one built by the caller still gets its [Inject] fields.
        /// </summary>
        public T CreateWindow<T, TCtor>(TCtor ctor) where T : Window where TCtor : IWindowConstructor<T>
        {
            var window = CreateWindow<T>();
            injectionBinder.injector.Inject(ctor);
            ctor.Construct(window);
            return window;
        }
    }
}
