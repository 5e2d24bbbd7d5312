using PrineRex.LevelPacks;
using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    public class SaveLevelCompletedCommand : TapCommand
    {
        [Inject]
        private GameplayWinData gameplayWinData = null;

        [Inject]
        private LevelPacksModel levelPacksModel = null;

        [Inject]
        private StarPackModel starPackModel = null;

        public override void Execute()
        {
            // Star progress is captured before saving, because SetLevelCompleted changes it.
            var prevCurrentStarsToNextLevel = starPackModel.CurrentStarsToNextLevel;
            var prevTotalStarsToNextLevel = starPackModel.TotalStarsToNextLevel;
            var prevCurrentLevel = starPackModel.CurrentLevel;
            
            levelPacksModel.SetLevelCompleted(gameplayWinData.packID, gameplayWinData.levelID, gameplayWinData.stars);
            
            var nextCurrentStarsToNextLevel = starPackModel.CurrentStarsToNextLevel;
            var nextCurrentLevel = starPackModel.CurrentLevel;
            
            var starLevelWinData = new StarLevelWinData
            {
                startValue = prevCurrentStarsToNextLevel,
                totalValue = prevTotalStarsToNextLevel
            };
            
            // When a new star level is reached, the bar fills to the old total and starLevelID
            // records the new level. Otherwise, also when the star level just won leaves none
            // current (-1), it stops at the new count, for example 3 to 5 of 10.
            if (nextCurrentLevel == prevCurrentLevel || nextCurrentLevel < 0)
            {
                starLevelWinData.endValue = nextCurrentStarsToNextLevel;
            }
            else
            {
                starLevelWinData.endValue = prevTotalStarsToNextLevel;
                starLevelWinData.starLevelID = nextCurrentLevel;
            }

            // Written into the injected win data so later steps handling the same win can read it.
            gameplayWinData.starLevelWinData = starLevelWinData;
        }
    }
}
