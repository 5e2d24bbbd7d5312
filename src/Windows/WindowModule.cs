/*
 * Registers the window model, the factory and both window signals as single shared instances, and
 * gives close buttons their mediator. Initialize runs only after every module's bindings are
 * mapped.
 */
using PrineRex.Strange;

namespace PrineRex.Windows
{
    public class WindowModule : ContextModule
    {
        public override void MapBindings()
        {
            // Because these are singletons, the factory and every injection site share one model
            // and one instance of each signal.
            injectionBinder.Bind<WindowModel>().ToSingleton();
            injectionBinder.Bind<WindowFactory>().ToSingleton();
            injectionBinder.Bind<WindowShownSignal>().ToSingleton();
            injectionBinder.Bind<WindowHiddenSignal>().ToSingleton();

            mediationBinder.BindView<CloseWindowButton>().ToMediator<CloseWindowButtonMediator>();
        }

        /// <summary>
        /// Finds the window canvas and the fade in the scene.
        /// </summary>
        public override void Initialize()
        {
            GetInstance<WindowModel>().Init();
        }
    }
}
