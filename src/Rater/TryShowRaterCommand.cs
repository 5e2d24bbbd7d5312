using PrineRex.LevelPacks;
using PrineRex.PlayerPrefs;
using PrineRex.Strange;

namespace PrineRex.Rater {
    /// <summary>
    /// Runs on each win: shows the rater once enough levels are completed, at most maxTryCount
    /// times in all.
    /// </summary>
    public class TryShowRaterCommand : TapCommand
    {
        [Inject]
        private RaterConfig config;

        [Inject]
        private LevelPacksModel levelPacksModel;

        [Inject]
        private IRaterService raterService;

        private readonly IntPP tryCount = new IntPP("Rater.TryCount");

        public override void Execute()
        {
            if (tryCount < config.maxTryCount && levelPacksModel.NumCompletedLevels() >= config.minLevelsCompleted)
            {
                raterService.ShowRater();
                tryCount.Value++;
            }
        }
    }
}
