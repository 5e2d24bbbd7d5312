/*
 * Fills the pack list on registration and scrolls to the current pack. For example, pack 2 of 10
 * scrolls to 0.2 on both axes.
 */
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{   
    public class LevelPacksMediator : TapMediator<LevelPacksView>
    {
        [Inject] private LevelPackButtonFactory levelPackButtonFactory;
        [Inject] private LevelPacksModel levelPacksModel;
        [Inject] private LevelPacksConfig levelPacksConfig;

        public override void OnRegister()
        {
            view.SetButtons(levelPackButtonFactory.GetButtons());

            view.SetScrollPosition((float)levelPacksModel.CurrentPack() / (float)levelPacksConfig.NumPacks);
        }
    }
}
