/*
 * Recolors the camera view whenever a tab is shown: black for the gameplay tab, the starting color
 * for every other tab.
 */
using PrineRex.Strange;
using PrineRex.Marketplace;
using PrineRex.Tab;
using PrineRex.UI;
using UnityEngine;

namespace PrineRex.Marketplace {
    public class FrameworkCameraMediator : TapMediator<FrameworkCamera> {
        [Inject]
        private TabShowingSignal tabShowing;

        [Inject]
        private UIColorConfig uiColorConfig;

        public override void OnRegister() {
            tabShowing.AddListener(OnTabShowing);

            // Resets to the starting color without animation when the mediator registers.
            view.AnimateToDefault(false);
        }

        public override void OnRemove() {
            // Removing the listener keeps the signal from calling into a removed view.
            tabShowing.RemoveListener(OnTabShowing);
        }

        private void OnTabShowing(TabType tabType) {
            switch (tabType) {
                case TabType.Gameplay:
                    view.AnimateToColor(Color.black);
                    break;
                default:
                    view.AnimateToDefault();
                    break;
            }
        }
    }
}
