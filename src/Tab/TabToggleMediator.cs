/*
 * Connects a TabToggle to the tab model. A click asks TabModel to show this toggle's tab. Each
 * TabShowingSignal activates only the matching toggle and gives all toggles gameplay styling when
 * the Gameplay tab shows.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabToggleMediator : TapButtonMediator<TabToggle>
    {
        [Inject]
        private TabShowingSignal tabShowing = null;

        [Inject]
        private HideLevelPackSignal hideLevelPack = null;

        [Inject]
        private TabModel tabModel = null;

        // View

        public override void OnRegister()
        {
            tabShowing.AddListener(OnTabShowing);
            base.OnRegister();
        }

        public override void OnRemove()
        {
            // Only the listener is removed here; base.OnRemove is not called.
            tabShowing.RemoveListener(OnTabShowing);
        }

        protected override void OnClick()
        {
            bool show = tabModel.ShowTab(view.tabType, true);

            // Tapping Marketplace when ShowTab shows nothing closes any open level pack instead.
            if (!show && view.tabType == TabType.Marketplace)
                hideLevelPack.Dispatch();
        }

        private void OnTabShowing(TabType tabType)
        {
            view.SetGameplayMode(tabType == TabType.Gameplay);
            // Activates this toggle only when its own tabType equals the tab being shown, and
            // deactivates it otherwise.
            view.SetActive(view.tabType == tabType);
        }
    }
}
