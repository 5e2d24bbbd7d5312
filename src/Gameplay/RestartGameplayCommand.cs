/*
 * Restarts the current level; the economy module also runs this after each active skin change.
 */
using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    public class RestartGameplayCommand : TapCommand
    {
        [Inject]
        private GameplayModel gameplayModel = null;

        public override void Execute()
        {
            gameplayModel.RestartLevel();
        }
    }
}
