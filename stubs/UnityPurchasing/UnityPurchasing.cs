// Stand-in for Unity IAP's UnityEngine.Purchasing.UnityPurchasing (the store is not rebuilt; written from its callers).
// No store answers: initialization succeeds with the products added and no prices, and every
// purchase is declined unless a test has switched approval on.
namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        // Host-side for tests: not in Unity IAP.
        public static bool ApprovePurchasesForTests;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StoreController(listener, builder.products);
            Host.RunOnMainThread(() => listener.OnInitialized(controller, controller));
        }
    }
}
