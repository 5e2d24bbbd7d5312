using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.Tab
{
    /// <summary>
    /// Switches tabs by sliding the scene's ScreenContainer; a tab's screen index is its TabType
    /// value.
    /// </summary>
    [UsedImplicitly]
    public class TabModel
    {
        [Inject]
        private TabShowingSignal tabShowing;

        [Inject]
        private TabShownSignal tabShown;

        private ScreenContainer screenContainer;

        public TabType currentTab { get; private set; }

        [PostConstruct]
        public void Init()
        {
            screenContainer = Object.FindObjectOfType<ScreenContainer>();
            screenContainer.OnTransitionComplete += OnTransitionComplete;
        }

        /// <summary>
        /// Returns false, and changes nothing, when the tab already shows. TabShownSignal follows
        /// when the slide completes.
        /// </summary>
        public bool ShowTab(TabType tab, bool animate)
        {
            if (!screenContainer.ShowScreen((int)tab, animate))
            {
                return false;
            }

            currentTab = tab;
            foreach (var tabView in screenContainer.GetComponentsInChildren<TabView>(true))
            {
                if (tabView.tabType == tab)
                {
                    tabView.Activate();
                }
                else
                {
                    tabView.Deactivate();
                }
            }
            tabShowing.Dispatch(tab);
            return true;
        }

        private void OnTransitionComplete(int index)
        {
            tabShown.Dispatch((TabType)index);
        }
    }
}
