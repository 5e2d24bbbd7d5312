using PrineRex.Gameplay;
using PrineRex.Strange;

namespace PrineRex.Rater {
    public class RaterModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<IRaterService>().To<AndroidRaterService>().ToSingleton();
            mediationBinder.BindView<RateButton>().ToMediator<RateButtonMediator>();
            // Runs after SaveLevelCompletedCommand, so the completed count includes this win.
            BindSignalToCommand<GameplayWonSignal, TryShowRaterCommand>();
        }
    }
}
