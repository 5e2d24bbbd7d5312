// Stand-in for the store behind Unity IAP's IStoreController, IExtensionProvider and IAppleExtensions
// (the store is not rebuilt; written from their callers).
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    internal class StoreController : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener listener;

        public ProductCollection products { get; }

        public StoreController(IStoreListener listener, List<ProductDefinition> definitions)
        {
            this.listener = listener;
            products = new ProductCollection(definitions.ConvertAll(d => new Product(d, new ProductMetadata())));
        }

        public void InitiatePurchase(string productId)
        {
            var product = products.WithID(productId);
            // No platform store or payment sheet is involved: the outcome depends only on whether
            // the id was configured and on the test switch.
            var approved = product != null && UnityPurchasing.ApprovePurchasesForTests;
            Debug.Log($"[UnityIAP] Purchase of {productId} {(approved ? "approved" : "declined")}");
            Host.RunOnMainThread(() =>
            {
                if (approved) listener.ProcessPurchase(new PurchaseEventArgs(product));
                else if (product == null) listener.OnPurchaseFailed(new Product(new ProductDefinition(productId), new ProductMetadata()), PurchaseFailureReason.ProductUnavailable);
                else listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
            });
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        public void RestoreTransactions(System.Action<bool> callback)
        {
            // Nothing was bought from a store here, so nothing is restored.
            Host.RunOnMainThread(() => callback(false));
        }
    }
}
