/*
 * On click, logs a GoToMarketClick analytics event with the current pack and level, switches to
 * the marketplace tab and hides the window that contains the button.
 */
using PrineRex.Analytics;
using PrineRex.Gameplay;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Windows;

namespace PrineRex.NoHints {
    public class GoToMarketButtonMediator : TapButtonMediator<GoToMarketButton>
    {
        [Inject]
        private ShowTabSignal showTab;

        [Inject]
        private WindowModel windowModel;

        [Inject]
        private IAnalyticsService analyticsService;

        [Inject]
        private GameplayModel gameplayModel;

        protected override void OnClick() {
            // currentLevel.first is logged as the pack ID and currentLevel.second as the level ID.
            analyticsService.LogEvent(AnalyticsEvent.Create("GoToMarketClick")
                .Parameter("packID", gameplayModel.currentLevel.first)
                .Parameter("levelID", gameplayModel.currentLevel.second));
            showTab.Dispatch(TabType.Marketplace);
            windowModel.Hide(view.ParentWindow);
        }
    }
}
