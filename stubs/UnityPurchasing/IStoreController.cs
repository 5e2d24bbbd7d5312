// Stand-in for Unity IAP's UnityEngine.Purchasing.IStoreController (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }
}
