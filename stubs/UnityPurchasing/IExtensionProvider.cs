// Stand-in for Unity IAP's UnityEngine.Purchasing.IExtensionProvider (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }
}
