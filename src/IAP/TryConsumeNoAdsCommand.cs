/*
 * For a successful purchase whose id is listed in the config's no-ads group, calls
 * NoAdsModel.SetNoAds. Other statuses and ids are ignored.
 */
using PrineRex.NoAds;
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class TryConsumeNoAdsCommand : TapCommand
    {
        [Inject] private PurchaseResultData result;
        [Inject] private NoAdsModel noAdsModel;
        [Inject] private IAPConfig iapConfig;

        public override void Execute()
        {
            if (result.status != PurchaseStatus.Success)
            {
                return;
            }

            if (iapConfig.GetNoAdsProduct(result.productID) != null)
            {
                noAdsModel.SetNoAds();
            }
        }
    }
}
