// Stand-in for Unity IAP's UnityEngine.Purchasing.PurchaseProcessingResult (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public enum PurchaseProcessingResult
    {
        Complete,
    }
}
