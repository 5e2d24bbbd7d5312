/*
 * Drives a level button from the level packs and gameplay models. Refresh redraws the lock state,
 * the current-level highlight and the stars. It runs on registration, when the view gets new data,
 * on model refresh and when gameplay loads. A click on an unlocked level requests an ad. It then
 * runs a timed sequence that loads the level, shows the gameplay tab and closes the pack panel.
 */
using System.Collections;
using PrineRex.Ads;
using PrineRex.Analytics;
using PrineRex.Gameplay;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Structures;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.LevelPacks
{
    public class LevelButtonMediator : TapButtonMediator<LevelButton>
    {
        [Inject] private LevelPacksModel levelPacksModel;
        [Inject] private GameplayModel gameplayModel;

        [Inject] private GameplayLoadedSignal gameplayLoaded;
        [Inject] private ShowTabSignal showTab;
        [Inject] private HideLevelPackSignal hideLevelPack;
        [Inject] private TryShowAdSignal tryShowAd;

        public override void OnRegister()
        {
            // The view raises OnRefresh from SetData, so a button given new IDs redraws itself
            // with them.
            view.OnRefresh += Refresh;

            levelPacksModel.OnRefresh += OnModelRefresh;
            gameplayLoaded.AddListener(OnGameplayLoaded);

            base.OnRegister();

            // Draws once now, with whatever IDs the view holds at registration.
            Refresh();
        }

        public override void OnRemove()
        {
            view.OnRefresh -= Refresh;

            levelPacksModel.OnRefresh -= OnModelRefresh;
            gameplayLoaded.RemoveListener(OnGameplayLoaded);

            base.OnRemove();
        }

        private void OnModelRefresh(int packID, int levelID)
        {
            Refresh();
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            Refresh();
        }

        private void Refresh()
        {
            view.SetUnlocked(levelPacksModel.IsLevelUnlocked(view.PackID, view.LevelID));

            // Highlighted only when both pack and level match the level currently loaded in
            // gameplay.
            view.SetActive(gameplayModel.currentLevel.first == view.PackID
                && gameplayModel.currentLevel.second == view.LevelID);

            if (view.PackID == StarPack.ID)
            {
                // Star pack levels show one star when completed and none otherwise, matching the
                // single slot the factory gives them.
                view.SetStars(levelPacksModel.IsLevelCompleted(view.PackID, view.LevelID) ? 1 : 0);
            }
            else { view.SetStars(levelPacksModel.NumCollectedStars(view.PackID, view.LevelID)); }
        }

        protected override void OnClick()
        {
            // Clicks on locked levels do nothing.
            if (levelPacksModel.IsLevelUnlocked(view.PackID, view.LevelID))
            {
                tryShowAd.Dispatch(AdPlacement.Level);

                StartCoroutine(GoToGameplay());
            }
        }

        /// <summary>
        /// Loads the level first. After 0.05 s it shows the gameplay tab, and 0.2 s later it closes
        /// the pack panel. LevelPackMediator hides the panel only for non-gameplay tabs, so the
        /// explicit hide signal is needed here.
        /// </summary>
        private IEnumerator GoToGameplay()
        {
            AnalyticsDataHelper.gameStartSource = GameStartSource.LevelButton;
            gameplayModel.LoadLevel(new Tuple<int, int>(view.PackID, view.LevelID), false);

            yield return new WaitForSeconds(0.05f);

            showTab.Dispatch(TabType.Gameplay);

            yield return new WaitForSeconds(0.2f);

            hideLevelPack.Dispatch();
        }
    }
}
