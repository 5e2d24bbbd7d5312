/*
 * Registers the tab model and three tab signals as singletons. It attaches two mediators to each
 * TabToggle and one to TabBar, and runs ShowTabCommand when ShowTabSignal is dispatched.
 */
using strange.extensions.context.api;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<TabModel>().ToSingleton();
            injectionBinder.Bind<ShowTabSignal>().ToSingleton();
            injectionBinder.Bind<TabShowingSignal>().ToSingleton();
            injectionBinder.Bind<TabShownSignal>().ToSingleton();

            // Every TabToggle gets both the tap-handling mediator and the back-button mediator.
            mediationBinder.BindView<TabToggle>().ToMediator<TabToggleMediator>().ToMediator<TabToggleBackMediator>();
            mediationBinder.BindView<TabBar>().ToMediator<TabBarMediator>();

            commandBinder.Bind<ShowTabSignal>().To<ShowTabCommand>();
        }
    }
}
