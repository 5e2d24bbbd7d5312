// Stand-in for Unity IAP's UnityEngine.Purchasing.StandardPurchasingModule (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule
    {
        private StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }
}
