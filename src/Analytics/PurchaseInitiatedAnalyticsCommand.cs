/*
 * Logs "PurchaseInit" for the injected product ID. The source is set to the no-ads source when the
 * ID matches an entry in NoAdsProducts, and to "Market" otherwise.
 */
using System.Linq;
using PrineRex.IAP;
using strange.extensions.command.impl;

namespace PrineRex.Analytics
{
    public class PurchaseInitiatedAnalyticsCommand : AnalyticsCommand
    {
        [Inject]
        private string productID;
        
        [Inject]
        private IAPConfig iapConfig;

        public override void Execute()
        {
            string source = string.Empty;

            // FirstOrDefault returns null when nothing matches, so any product outside the no-ads
            // list counts as Market.
            if (iapConfig.NoAdsProducts.FirstOrDefault(productData => productID == productData.id) != null)
            {
                source = AnalyticsDataHelper.noAdsSource.ToString();
            }
            else
            {
                source = "Market";
            }
            
            analyticsService.LogEvent(AnalyticsEvent.Create("PurchaseInit")
                .Parameter("source", source)
                .Parameter("productID", productID));
        }
    }
}
