/*
 * Logs GameEnd when GameplayWonSignal fires, combining the win payload's pack, level and star
 * counts with the skin and audio settings read at logging time.
 */
using PrineRex.Audio;
using PrineRex.Economy;
using PrineRex.Gameplay;

namespace PrineRex.Analytics
{
    public class GameEndAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private GameplayWinData winData;

        [Inject] private EconomyModel economyModel;
        [Inject] private AudioSettingsModel audioSettingsModel;

        public override void Execute()
        {
            // Skin and audio flags are the current values, not those in place when the level
            // began.
            analyticsService.LogEvent(AnalyticsEvent.Create("GameEnd")
                                                    .Parameter("packID", winData.packID)
                                                    .Parameter("levelID", winData.levelID)
                                                    .Parameter("totalStars", winData.totalStars)
                                                    .Parameter("stars", winData.stars)
                                                    .Parameter("skin", economyModel.ActiveSkin)
                                                    .Parameter("music", audioSettingsModel.MusicEnabled)
                                                    .Parameter("sfx", audioSettingsModel.SfxEnabled));
        }
    }
}
