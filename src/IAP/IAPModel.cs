/*
 * Connects the product config to an injected purchase service. Init sorts the configured product
 * ids into consumable and non-consumable lists, subscribes to the service's events and starts the
 * service. From then on, service callbacks are re-broadcast as signals. A purchase dispatches its
 * initiation signal before the service is asked to buy, so listeners see that signal first. Init
 * must run before any purchase, or no completion signal is ever wired.
 */
using JetBrains.Annotations;
using PrineRex.IAP;

namespace PrineRex.IAP
{
    [UsedImplicitly]
    public class IAPModel
    {
        [Inject] private IAPConfig config;

        [Inject] private IIAPService iapService;
        [Inject] private IAPInitializedSignal iapInitialized;
        [Inject] private PurchaseInitiatedSignal purchaseInitiated;
        [Inject] private PurchaseCompleteSignal purchaseComplete;

        public void Init()
        {
            // The handlers are attached before iapService.Init, so an initialization event raised
            // during Init still reaches OnIAPInitialized.
            iapService.OnPurchase += OnPurchase;
            iapService.OnIAPInitialized += OnIAPInitialized;

            var consumables = new System.Collections.Generic.List<string>();
            var nonConsumables = new System.Collections.Generic.List<string>();

            foreach (var product in config.Products)
            {
                if (product.consumable) consumables.Add(product.id);
                else nonConsumables.Add(product.id);
            }

            iapService.Init(consumables, nonConsumables);
        }

        public void PurchaseProduct(string productID)
        {
            purchaseInitiated.Dispatch(productID);
            iapService.PurchaseProduct(productID);
        }

        public void RestorePurchases()
        {
            iapService.RestorePurchases();
        }

        public string GetPriceString(string productID)
        {
            var price = iapService.GetPriceString(productID);

            // When the service has no price yet (null or empty), the config's default string is
            // used instead. An id missing from the config returns the service's empty value
            // unchanged.
            if (string.IsNullOrEmpty(price))
            {
                var product = config.GetProduct(productID);

                if (product != null) return product.defaultPriceString;
            }

            return price;
        }

        private void OnPurchase(PurchaseResultData data)
        {
            purchaseComplete.Dispatch(data);
        }

        private void OnIAPInitialized()
        {
            iapInitialized.Dispatch();
        }
    }
}
