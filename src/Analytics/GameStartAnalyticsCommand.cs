/*
 * Logs GameStart on each GameplayLoadedSignal, using the signal's level tuple as pack and level
 * IDs plus the shared start source, skin and audio settings.
 */
using PrineRex.Audio;
using PrineRex.Economy;
using PrineRex.Gameplay;
using PrineRex.Utils.Structures;

namespace PrineRex.Analytics
{
    public class GameStartAnalyticsCommand : AnalyticsCommand
    {
        /// <summary>
        /// Payload of GameplayLoadedSignal: first is the pack ID, second the level ID.
        /// </summary>
        [Inject] private Tuple<int, int> level;

        [Inject] private EconomyModel economyModel;
        [Inject] private AudioSettingsModel audioSettingsModel;

        public override void Execute()
        {
            // gameStartSource is static and is not reset here, so it reports whatever was last
            // assigned.
            analyticsService.LogEvent(AnalyticsEvent.Create("GameStart")
                                                    .Parameter("source", AnalyticsDataHelper.gameStartSource.ToString())
                                                    .Parameter("packID", level.first)
                                                    .Parameter("levelID", level.second)
                                                    .Parameter("skin", economyModel.ActiveSkin)
                                                    .Parameter("music", audioSettingsModel.MusicEnabled)
                                                    .Parameter("sfx", audioSettingsModel.SfxEnabled));
        }
    }
}
