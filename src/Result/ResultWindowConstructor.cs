using JetBrains.Annotations;
using PrineRex.Gameplay;
using PrineRex.LevelPacks;
using PrineRex.Windows;

namespace PrineRex.Result
{
    /// <summary>
    /// Fills the result window from the last win, including the star progress that
    /// SaveLevelCompletedCommand wrote into it.
    /// </summary>
    [UsedImplicitly]
    public class ResultWindowConstructor : IWindowConstructor<ResultWindow>
    {
        [Inject]
        private GameplayModel gameplayModel = null;

        public void Construct(ResultWindow window)
        {
            var winData = gameplayModel.winData;
            var starData = winData.starLevelWinData;
            window.Initialize(LevelUtils.GetLevelName(winData.packID, winData.levelID), winData.stars, winData.totalStars,
                starData.startValue, starData.endValue, starData.totalValue, starData.starLevelID);
        }
    }
}
