/*
 * Keeps a pack's info card in step with progress. It shows completed levels, collected stars, lock
 * state, and whether the current level belongs to this pack. The card is redrawn on registration,
 * on model refresh, when gameplay loads and whenever the object is enabled again. Both listeners
 * are removed on OnRemove.
 */
using PrineRex.Gameplay;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using UnityEngine.Events;

namespace PrineRex.LevelPacks
{
    public class LevelPackInfoMediator : TapMediator<LevelPackInfoView>
    {
        [Inject] private LevelPacksModel levelPacksModel;
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        [Inject] private GameplayModel gameplayModel;

        public override void OnRegister()
        {
            levelPacksModel.OnRefresh += OnRefresh;
            gameplayLoaded.AddListener(OnGameplayLoaded);

            Refresh();
        }

        private void OnEnable()
        {
            // OnEnable can run before injection, while the model is still null, so it refreshes
            // only after injection.
            if (levelPacksModel != null) Refresh();
        }

        public override void OnRemove()
        {
            levelPacksModel.OnRefresh -= OnRefresh;
            gameplayLoaded.RemoveListener(OnGameplayLoaded);
        }

        private void OnRefresh(int packID, int levelID)
        {
            Refresh();
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            Refresh();
        }

        private void Refresh()
        {
            view.SetLevelsCompleted(levelPacksModel.NumCompletedLevels(view.PackID));
            view.SetStarsCollected(levelPacksModel.NumCollectedStars(view.PackID));
            view.SetUnlocked(levelPacksModel.IsPackUnlocked(view.PackID));
            // Marked active when the current level's pack, the first element of currentLevel, is
            // this pack.
            view.SetActive(gameplayModel.currentLevel.first == view.PackID);
        }
    }
}
