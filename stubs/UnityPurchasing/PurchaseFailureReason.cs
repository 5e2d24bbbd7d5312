// Stand-in for Unity IAP's UnityEngine.Purchasing.PurchaseFailureReason (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ProductUnavailable,
    }
}
