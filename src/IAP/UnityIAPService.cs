/*
 * Connects the game's purchase interface to Unity IAP. Init registers each consumable and
 * non-consumable ID with a configuration builder and starts UnityPurchasing with this object as
 * the listener. OnInitialized then keeps the controller and extension provider and raises
 * OnIAPInitialized. Purchases, restores and price lookups use those stored objects, so until
 * initialization finishes they do nothing or return an empty string. Store callbacks become
 * OnPurchase results: ProcessPurchase reports success, and OnPurchaseFailed logs the error and
 * reports failure.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using PrineRex.Utils.Extensions;

namespace PrineRex.IAP
{
    [UsedImplicitly]
    public class UnityIAPService : IStoreListener, IIAPService
    {
        public UnityAction OnIAPInitialized { set; get; }
        public UnityAction<PurchaseResultData> OnPurchase { set; get; }

        private IStoreController controller;
        private IExtensionProvider extensions;

        public void Init(IEnumerable<string> consumables, IEnumerable<string> nonConsumables)
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            foreach (var id in consumables) builder.AddProduct(id, ProductType.Consumable);

            foreach (var id in nonConsumables) builder.AddProduct(id, ProductType.NonConsumable);

            UnityPurchasing.Initialize(this, builder);
        }

        public void PurchaseProduct(string productID)
        {
            // The controller stays null until OnInitialized runs, so a purchase requested earlier
            // is dropped and raises no OnPurchase callback.
            controller?.InitiatePurchase(productID);
        }

        public void RestorePurchases()
        {
            // Restoring goes through the Apple extension, and the result flag is only logged here.
            if (extensions != null)
                extensions.GetExtension<IAppleExtensions>().RestoreTransactions(result =>
                {
                    Debug.LogFormat("[IAP] Restore purchases result: {0}.", result);
                });
        }

        public string GetPriceString(string productID)
        {
            // An empty string is returned before initialization, for an empty ID, or for an
            // unknown product, so callers can't tell these cases apart.
            if (controller == null) return string.Empty;

            if (string.IsNullOrEmpty(productID)) return string.Empty;

            var product = controller.products.WithID(productID);

            if (product == null)
            {
                Debug.LogWarningFormat("[IAP] Product with id: {0} not found.", productID);
                return string.Empty;
            }

            return product.metadata.localizedPriceString;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.LogWarningFormat("[IAP] Initialize failed. Error: {0}.", error.ToString());
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            OnPurchase.Dispatch(new PurchaseResultData(e.purchasedProduct.definition.id,
                PurchaseStatus.Success));

            // Returning Complete tells Unity IAP the purchase is finished, right after the success
            // callback, so no transaction is left pending.
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
        {
            Debug.LogWarningFormat("[IAP] Purchase failed for: {0}. Error: {1}.", i.definition.id, p.ToString());
            OnPurchase.Dispatch(new PurchaseResultData(i.definition.id,
                PurchaseStatus.Failure));
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Both stored references switch the other methods from doing nothing to using the
            // store, so they are set before the initialized callback fires.
            this.controller = controller;
            this.extensions = extensions;

            OnIAPInitialized.Dispatch();
        }
    }
}
