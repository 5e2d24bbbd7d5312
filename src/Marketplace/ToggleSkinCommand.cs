/*
 * Handles a skin button click. If the skin is unlocked and already active, it switches back to the
 * default skin. If it is unlocked but not active, it becomes active. A locked skin starts a
 * purchase.
 */
using PrineRex.Economy;
using PrineRex.IAP;
using PrineRex.Strange;

namespace PrineRex.Marketplace {
    public class ToggleSkinCommand : TapCommand {
        [Inject]
        private string itemID;

        [Inject]
        private EconomyModel economyModel;

        [Inject]
        private IAPModel iapModel;

        public override void Execute() {
            if (economyModel.IsSkinUnlocked(itemID)) {
                if (economyModel.ActiveSkin == itemID) {
                    economyModel.SetActiveSkin(SkinID.DEFAULT);
                } else {
                    economyModel.SetActiveSkin(itemID);
                }
            } else {
                iapModel.PurchaseProduct(itemID);
            }
        }
    }
}
