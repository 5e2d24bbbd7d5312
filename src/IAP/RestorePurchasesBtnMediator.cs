/*
 * Handles the restore purchases button: a tap logs a RestorePurchases analytics event, then asks
 * the IAP model to restore purchases.
 */
using PrineRex.Analytics;
using PrineRex.IAP;
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.IAP
{
    public class RestorePurchasesBtnMediator : TapButtonMediator<RestorePurchasesBtn>
    {
        [Inject] private IAPModel iapModel;

        [Inject] private IAnalyticsService analyticsService;

        public override void OnRegister()
        {
            // Hides the button as soon as it registers; nothing in this class shows it again.
            view.gameObject.SetActive(false);
            base.OnRegister();
        }

        protected override void OnClick()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("RestorePurchases"));
            iapModel.RestorePurchases();
        }
    }
}
