/*
 * Does nothing unless the purchase status is Success. Otherwise it offers the product id to the
 * hint shop and to skin unlocking, and a skin that TryUnlockSkin accepts becomes the active skin.
 */
using PrineRex.Economy;
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class TryConsumeMarketProductCommand : TapCommand
    {
        [Inject] private PurchaseResultData purchaseResult;
        [Inject] private EconomyModel economyModel;

        public override void Execute()
        {
            if (purchaseResult.status != PurchaseStatus.Success)
            {
                return;
            }

            economyModel.TryConsumeHintShopItem(purchaseResult.productID);

            // Both calls run for every successful id; EconomyModel decides which of them, if
            // either, applies.
            if (economyModel.TryUnlockSkin(purchaseResult.productID))
            {
                economyModel.SetActiveSkin(purchaseResult.productID);
            }
        }
    }
}
