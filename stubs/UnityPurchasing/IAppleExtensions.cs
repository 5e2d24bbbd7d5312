// Stand-in for Unity IAP's UnityEngine.Purchasing.IAppleExtensions (the store is not rebuilt; written from its callers).
using System;

namespace UnityEngine.Purchasing
{
    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }
}
