// Stand-in for Unity IAP's UnityEngine.Purchasing.IStoreExtension (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public interface IStoreExtension
    {
    }
}
