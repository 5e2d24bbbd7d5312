/*
 * On a click, records ResultContinue as the source of the next game start, hides the window that
 * holds the button, then asks gameplay to continue.
 */
using PrineRex.Analytics;
using PrineRex.Gameplay;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.Result
{
    public class ResultContinueButtonMediator : TapButtonMediator<ResultContinueButton>
    {
        [Inject]
        private WindowModel windowModel = null;

        [Inject]
        private ContinueGameplaySignal continueGameplay = null;

        protected override void OnClick()
        {
            // Set before the dispatch, so anything the dispatch starts already sees this source.
            AnalyticsDataHelper.gameStartSource = GameStartSource.ResultContinue;
            windowModel.Hide(view.ParentWindow);
            continueGameplay.Dispatch();
        }
    }
}
