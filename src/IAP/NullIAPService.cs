/*
 * Implements the purchase service without any store. Init reports initialization at once, and
 * every purchase reports success at once for the requested ID. Restore does nothing, and price
 * strings are empty.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using PrineRex.Utils.Extensions;

namespace PrineRex.IAP
{
    public class NullIAPService : IIAPService
    {
        public UnityAction OnIAPInitialized { set; get; }
        public UnityAction<PurchaseResultData> OnPurchase { set; get; }

        public void Init(IEnumerable<string> consumables, IEnumerable<string> nonConsumables)
        {
            OnIAPInitialized.Dispatch();
        }

        public void PurchaseProduct(string productID)
        {
            OnPurchase.Dispatch(new PurchaseResultData(productID, PurchaseStatus.Success));
        }

        public void RestorePurchases()
        {
        }

        public string GetPriceString(string productID)
        {
            return string.Empty;
        }
    }
}
