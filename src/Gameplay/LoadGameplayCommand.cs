/*
 * Loads the level given by the injected pair of ints, passing false as LoadLevel's second
 * argument.
 */
using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay
{
    public class LoadGameplayCommand : TapCommand
    {
        [Inject]
        private GameplayModel gameplayModel = null;

        [Inject]
        private Tuple<int, int> level = null;

        public override void Execute()
        {
            gameplayModel.LoadLevel(level, false);
        }
    }
}
