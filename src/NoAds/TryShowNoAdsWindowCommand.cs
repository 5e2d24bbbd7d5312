/*
 * Runs after each ad completes and offers the no-ads window only for interstitial placements whose
 * result was not Failed, with the source marked Auto. NoAdsModel still applies its own limits.
 */
using PrineRex.Ads;
using PrineRex.Analytics;
using PrineRex.Strange;

namespace PrineRex.NoAds {
    public class TryShowNoAdsWindowCommand : TapCommand
    {
        [Inject]
        private AdResultData adResultData;

        [Inject]
        private NoAdsModel noAdsModel;

        public override void Execute()
        {
            if (adResultData.placement.IsInterstitial() && adResultData.result != AdResult.Failed)
            {
                AnalyticsDataHelper.noAdsSource = NoAdsSource.Auto;
                noAdsModel.TryShowWindow();
            }
        }
    }
}
