/*
 * Logs a finished purchase as "PurchaseComplete" on success or "PurchaseFail" otherwise, with the
 * product ID and a source. The source is the no-ads source from AnalyticsDataHelper when the
 * product appears in the config's NoAdsProducts, and "Market" otherwise.
 */
using strange.extensions.command.impl;
using System.Linq;
using PrineRex.IAP;

namespace PrineRex.Analytics
{
    public class PurchaseCompleteAnalyticsCommand : AnalyticsCommand
    {
        [Inject]
        private PurchaseResultData resultData;
        
        [Inject]
        private IAPConfig iapConfig;
        
        public override void Execute()
        {
            string source = string.Empty;

            // FirstOrDefault yields null when no no-ads entry has this ID, which selects the
            // Market branch.
            if (iapConfig.NoAdsProducts.FirstOrDefault(productData => resultData.productID == productData.id) != null)
            {
                source = AnalyticsDataHelper.noAdsSource.ToString();
            }
            else
            {
                source = "Market";
            }
            
            analyticsService.LogEvent(AnalyticsEvent.Create(EventName)
                .Parameter("source", source)
                .Parameter("productID", resultData.productID));
        }
        
        /// <summary>
        /// Every status other than Success is reported as a failure.
        /// </summary>
        private string EventName => resultData.status == PurchaseStatus.Success ? "PurchaseComplete" : "PurchaseFail";
    }
}
