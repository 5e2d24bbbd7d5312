/*
 * Drives TabBar from signals. The bar is hidden while FTUE is active, and it switches to gameplay
 * styling when the tab being shown is Gameplay.
 */
using strange.extensions.mediation.impl;
using PrineRex.FTUE;
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabBarMediator : TapMediator<TabBar>
    {
        [Inject]
        private TabShowingSignal tabShowing = null;

        [Inject]
        private FTUERefreshSignal ftueRefresh = null;

        [Inject]
        private FTUEModel ftueModel = null;

        // View

        public override void OnRegister()
        {
            tabShowing.AddListener(OnTabShowing);
            ftueRefresh.AddListener(OnFTUERefresh);

            // Applies the current FTUE state at registration instead of waiting for the next
            // refresh signal.
            view.SetVisible(!ftueModel.IsFTUE);
        }

        public override void OnRemove()
        {
            // Unsubscribes so the shared singleton signals do not call into a removed view.
            tabShowing.RemoveListener(OnTabShowing);
            ftueRefresh.RemoveListener(OnFTUERefresh);
        }

        private void OnFTUERefresh(bool isFTUE)
        {
            view.SetVisible(!isFTUE);
        }

        private void OnTabShowing(TabType tabType)
        {
            view.SetGameplayMode(tabType == TabType.Gameplay);
        }
    }
}
