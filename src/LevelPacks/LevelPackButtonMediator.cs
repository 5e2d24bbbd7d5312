/*
 * Handles a click on a level pack entry. An unlocked pack opens its panel, passing the button's
 * world Y so the panel can start its animation from there. A locked pack raises the locked-pack
 * signal instead.
 */
using PrineRex.LevelPackLocked;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
    public class LevelPackButtonMediator : TapButtonMediator<LevelPackButton>
    {
        [Inject] private ShowLevelPackSignal showLevelPack;
        [Inject] private LevelPacksModel levelPacksModel;
        [Inject] private ShowLevelPackLockedSignal showLevelPackLocked;

        protected override void OnClick()
        {
            if (levelPacksModel.IsPackUnlocked(view.PackID))
            {
                showLevelPack.Dispatch(view.PackID, view.transform.position.y);
            }
            else
            {
                showLevelPackLocked.Dispatch(view.PackID);
            }
        }
    }
}
