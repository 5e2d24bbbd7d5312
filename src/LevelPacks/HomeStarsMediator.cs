/*
 * Keeps the home screen's star counter up to date. It shows the configured total and the number of
 * stars collected so far. It redraws once on registration and again on every OnRefresh event from
 * the level packs model, and it unsubscribes on removal.
 */
using PrineRex.Strange;
using UnityEngine.Events;

namespace PrineRex.LevelPacks
{
    public class HomeStarsMediator : TapMediator<HomeStarsView>
    {
        [Inject] private LevelPacksConfig levelPacksConfig;
        [Inject] private LevelPacksModel levelPacksModel;

        public override void OnRegister()
        {
            levelPacksModel.OnRefresh += OnRefresh;

            Refresh();
        }

        public override void OnRemove()
        {
            levelPacksModel.OnRefresh -= OnRefresh;
        }

        private void OnRefresh(int packID, int levelID)
        {
            Refresh();
        }

        private void Refresh()
        {
            view.SetTotal(levelPacksConfig.TotalStars);
            view.SetStars(levelPacksModel.NumCollectedStars());
        }
    }
}
