// Stand-in for Unity IAP's UnityEngine.Purchasing.InitializationFailureReason (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public enum InitializationFailureReason
    {
    }
}
