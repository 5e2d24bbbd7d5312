/*
 * Defines a close button whose mediator logs a "BackToGameClose" analytics event tagged with the
 * current tab, then dispatches the hide signal that slides the back-to-game panel away.
 */
using PrineRex.Analytics;
using PrineRex.Strange;
using PrineRex.Tab;
using JetBrains.Annotations;

namespace PrineRex.BackToGame
{
    public class CloseBackToGameButton : TapButton
    {
    }

    public class CloseBackToGameButtonMediator : TapButtonMediator<CloseBackToGameButton>
    {
        [Inject] private HideBackToGameSignal hideBackToGame { get; [UsedImplicitly] set; }
        [Inject] private IAnalyticsService analyticsService { get; [UsedImplicitly] set; }
        [Inject] private TabModel tabModel { get; [UsedImplicitly] set; }
        
        protected override void OnClick()
        {
            analyticsService.LogEvent(AnalyticsEvent
                .Create("BackToGameClose")
                .Parameter("tab", tabModel.currentTab.ToString()));
            
            hideBackToGame.Dispatch();
        }
    }
}
