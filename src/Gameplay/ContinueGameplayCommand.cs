/*
 * Loads the next level, and shows the level packs tab when LoadNextLevel returns false.
 */
using PrineRex.Strange;
using PrineRex.Tab;

namespace PrineRex.Gameplay
{
    public class ContinueGameplayCommand : TapCommand
    {
        [Inject]
        private GameplayModel gameplayModel = null;

        [Inject]
        private ShowTabSignal showTab = null;

        public override void Execute()
        {
            if (!gameplayModel.LoadNextLevel())
            {
                showTab.Dispatch(TabType.LevelPacks);
            }
        }
    }
}
