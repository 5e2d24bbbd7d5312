/*
 * Maps the TryQuitGameButon view and the CloseAppButton view to their mediators.
 */
using PrineRex.Strange;

namespace PrineRex.QuitGame {
    public class QuitGameModule : ContextModule {
        public override void MapBindings() {
            mediationBinder.BindView<TryQuitGameButon>().ToMediator<TryQuitGameButtonMediator>();
            mediationBinder.BindView<CloseAppButton>().ToMediator<CloseAppButtonMediator>();
        }
    }
}
