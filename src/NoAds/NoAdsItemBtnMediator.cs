/*
 * Buys the button's product on click, and rewrites its price text when IAP finishes initializing,
 * because the factory reads the price only once, when it creates the button.
 */
using PrineRex.IAP;
using PrineRex.Strange;
using PrineRex.UI;

namespace PrineRex.NoAds {
    public class NoAdsItemBtnMediator : TapButtonMediator<NoAdsItemBtn>
    {
        [Inject]
        private IAPInitializedSignal iapInitialized;

        [Inject]
        private IAPModel iapModel;

        public override void OnRegister()
        {
            iapInitialized.AddListener(OnIAPInitialized);
            base.OnRegister();
        }

        public override void OnRemove()
        {
            iapInitialized.RemoveListener(OnIAPInitialized);
            base.OnRemove();
        }

        protected override void OnClick()
        {
            iapModel.PurchaseProduct(view.ItemID);
        }

        private void OnIAPInitialized()
        {
            view.SetPriceText(iapModel.GetPriceString(view.ItemID));
        }
    }
}
