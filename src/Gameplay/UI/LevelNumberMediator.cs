/*
 * On each finished level load, turns the loaded pair into display text with
 * LevelUtils.GetLevelName and passes it to LevelNumberView. It listens only between OnRegister and
 * OnRemove.
 */
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Structures;
using PrineRex.LevelPacks;

namespace PrineRex.Gameplay.UI
{
    public class LevelNumberMediator : TapMediator<LevelNumberView>
    {
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        public override void OnRegister()
        {
            gameplayLoaded.AddListener(OnGameplayLoaded);
        }

        public override void OnRemove()
        {
            gameplayLoaded.RemoveListener(OnGameplayLoaded);
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            view.SetLevelName(LevelUtils.GetLevelName(level));
        }
    }
}
