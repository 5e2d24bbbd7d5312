/*
 * Switches the BackHandler on a TabToggle's object. It is turned off while the Gameplay tab is
 * current or a level pack is shown. It follows the current tab again when a tab starts showing or
 * the pack is hidden.
 */
using PrineRex.Back;
using strange.extensions.mediation.impl;
using UnityEngine;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabToggleBackMediator : TapMediator<TabToggle>
    {
        [Inject]
        private TabShowingSignal tabShowing = null;

        [Inject]
        private ShowLevelPackSignal showLevelPack = null;

        [Inject]
        private HideLevelPackSignal hideLevelPack = null;

        [Inject]
        private TabModel tabModel = null;
        
        /// <summary>
        /// Looked up on every access. The object may have no BackHandler, and Refresh allows for
        /// that.
        /// </summary>
        private BackHandler BackHandler
        {
            get { return GetComponent<BackHandler>(); }
        }

        // View

        public override void OnRegister()
        {
            tabShowing.AddListener(OnTabShowing);
            showLevelPack.AddListener(OnShowLevelPack);
            hideLevelPack.AddListener(OnHideLevelPack);
        }

        public override void OnRemove()
        {
            tabShowing.RemoveListener(OnTabShowing);
            showLevelPack.RemoveListener(OnShowLevelPack);
            hideLevelPack.RemoveListener(OnHideLevelPack);
        }

        private void OnTabShowing(TabType tabType)
        {
            Refresh();
        }

        private void OnShowLevelPack(int packID, float posY)
        {
            // Showing a level pack disables the handler whatever the tab, and the pack ID and
            // position are ignored.
            Refresh(false);
        }

        private void OnHideLevelPack()
        {
            Refresh();
        }

        private void Refresh(bool enabled)
        {
            if (BackHandler != null)
                BackHandler.enabled = enabled;
        }

        private void Refresh()
        {
            // Reads tabModel.currentTab rather than the signal's argument, so it relies on the
            // model being updated before TabShowingSignal is dispatched.
            Refresh(tabModel.currentTab != TabType.Gameplay);
        }
    }
}
