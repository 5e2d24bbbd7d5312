/*
 * Sets the API's current skin to the star pack skin when the current level's pack is the star
 * pack, and otherwise to the player's active skin.
 */
using PrineRex.Api;
using PrineRex.LevelPacks;
using PrineRex.Strange;

namespace PrineRex.Economy
{
    public class SetTApiCurrentSkinCommand : TapCommand
    {
        [Inject]
        private EconomyModel economyModel = null;

        public override void Execute()
        {
            // A star pack level overrides the player's chosen skin.
            if (TApi.currentLevel.first == StarPack.ID)
            {
                TApi.currentSkin = SkinID.STAR_PACK;
            }
            else
            {
                TApi.currentSkin = economyModel.ActiveSkin;
            }
        }
    }
}
