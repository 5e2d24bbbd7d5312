/*
 * In-app purchase contract: Init takes the consumable and non-consumable product IDs,
 * OnIAPInitialized reports readiness, and each purchase attempt reports through OnPurchase.
 */
using System.Collections.Generic;
using UnityEngine.Events;

namespace PrineRex.IAP
{
    public interface IIAPService
    {
        UnityAction OnIAPInitialized { get; set; }

        UnityAction<PurchaseResultData> OnPurchase { get; set; }

        void Init(IEnumerable<string> consumables, IEnumerable<string> nonConsumables);

        void PurchaseProduct(string productID);

        void RestorePurchases();

        string GetPriceString(string productID);
    }
}
