/*
 * Logs NoHintsWindowShow with the pack and level from GameplayModel's current level when a
 * NoHintsWindow is shown.
 */
using PrineRex.NoAds;
using PrineRex.Windows;
using PrineRex.NoHints;
using PrineRex.Gameplay;

namespace PrineRex.Analytics
{
    public class NoHintsWindowShowAnalyticsCommand : WindowAnalyticsCommand<NoHintsWindow>
    {
        [Inject] private GameplayModel gameplayModel;

        protected override void ExecuteOnWindow()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("NoHintsWindowShow")
                                                    .Parameter("packID", gameplayModel.currentLevel.first)
                                                    .Parameter("levelID", gameplayModel.currentLevel.second));
        }
    }
}
