/*
 * On click, logs "BackToGameClick" with the current tab, hides the back-to-game view, then
 * switches to the Gameplay tab.
 */
using strange.extensions.mediation.impl;
using PrineRex.Analytics;
using PrineRex.Strange;
using PrineRex.Tab;

namespace PrineRex.BackToGame
{
    public class BackToGameButtonMediator : TapButtonMediator<BackToGameButton>
    {
        [Inject]
        private ShowTabSignal showTab;
        
        [Inject]
        private HideBackToGameSignal hideBackToGame;

        [Inject]
        private IAnalyticsService analyticsService;
        
        [Inject]
        private TabModel tabModel;
        
        protected override void OnClick()
        {
            // The event is logged before showTab is dispatched, so the tab parameter holds the tab
            // being left.
            analyticsService.LogEvent(AnalyticsEvent.Create("BackToGameClick")
                .Parameter("tab", tabModel.currentTab.ToString()));
            hideBackToGame.Dispatch();
            showTab.Dispatch(TabType.Gameplay);
        }
    }
}
