// Stand-in for Unity IAP's UnityEngine.Purchasing.PurchaseEventArgs (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }
}
