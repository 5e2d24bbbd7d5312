/*
 * On click, records the restart as the source of the next game start for analytics. It then
 * dispatches RestartGameplaySignal, which GameplayModule binds to RestartGameplayCommand.
 */
using PrineRex.Analytics;
using PrineRex.Strange;

namespace PrineRex.Gameplay.UI
{
    public class RestartButtonMediator : TapButtonMediator<RestartButton>
    {
        [Inject] private RestartGameplaySignal restartGameplay;

        protected override void OnClick()
        {
            AnalyticsDataHelper.gameStartSource = GameStartSource.GameplayRestart;
            restartGameplay.Dispatch();
        }
    }
}
