/*
 * Gives the gameplay UI view two flags: whether the gameplay tab is the one shown, and whether the
 * level has been won. A win sets the won flag. Every finished level load clears it, so restarting
 * or moving to the next level brings the buttons back and hides the tap-anywhere prompt.
 */
using PrineRex.Strange;
using PrineRex.Tab;

namespace PrineRex.Gameplay.UI
{
    public class GameplayUIMediator : TapMediator<GameplayUIView>
    {
        [Inject] private TabShownSignal tabShown;
        [Inject] private GameplayWonSignal gameplayWon;
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        public override void OnRegister()
        {
            tabShown.AddListener(OnTabShown);
            gameplayWon.AddListener(OnGameplayWon);
            gameplayLoaded.AddListener(OnGameplayLoaded);
        }

        public override void OnRemove()
        {
            tabShown.RemoveListener(OnTabShown);
            gameplayWon.RemoveListener(OnGameplayWon);
            gameplayLoaded.RemoveListener(OnGameplayLoaded);
        }

        private void OnTabShown(TabType tabType)
        {
            view.SetGameplayTab(tabType == TabType.Gameplay);
        }

        private void OnGameplayWon(GameplayWinData data)
        {
            view.SetGameplayWon(true);
        }

        private void OnGameplayLoaded(Utils.Structures.Tuple<int, int> level)
        {
            view.SetGameplayWon(false);
        }
    }
}
