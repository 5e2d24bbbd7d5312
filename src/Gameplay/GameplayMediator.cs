/*
 * Connects a GameplayView to the load flow. Each time a level finishes loading, the view is
 * refreshed so it picks up the new scene's camera. The level pair passed with the signal is not
 * used.
 */
using PrineRex.Strange;
using PrineRex.Tab;

namespace PrineRex.Gameplay
{
    public class GameplayMediator : TapMediator<GameplayView>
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

        private void OnGameplayLoaded(Utils.Structures.Tuple<int, int> level)
        {
            view.Refresh();
        }
    }
}
