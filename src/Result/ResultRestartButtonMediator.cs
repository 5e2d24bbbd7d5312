/*
 * On a click, records ResultRestart as the source of the next game start, hides the parent result
 * window, then restarts gameplay.
 */
using PrineRex.Analytics;
using PrineRex.Gameplay;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.Result
{
    public class ResultRestartButtonMediator : TapButtonMediator<ResultRestartButton>
    {
        [Inject]
        private WindowModel windowModel = null;

        [Inject]
        private RestartGameplaySignal restartGameplay = null;

        protected override void OnClick()
        {
            // Set before the dispatch, so the restarted game reads this source.
            AnalyticsDataHelper.gameStartSource = GameStartSource.ResultRestart;
            windowModel.Hide(view.ParentWindow);
            restartGameplay.Dispatch();
        }
    }
}
