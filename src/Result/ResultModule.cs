/*
 * Maps each of the three result-window button views to its mediator, so that mediator is attached
 * whenever such a button registers with the context.
 */
using PrineRex.Strange;

namespace PrineRex.Result
{
    public class ResultModule : ContextModule
    {
        public override void MapBindings()
        {
            mediationBinder.BindView<ResultContinueButton>().ToMediator<ResultContinueButtonMediator>();
            mediationBinder.BindView<ResultRestartButton>().ToMediator<ResultRestartButtonMediator>();
            mediationBinder.BindView<PlayStarLevelButton>().ToMediator<PlayStarLevelButtonMediator>();
        }
    }
}
