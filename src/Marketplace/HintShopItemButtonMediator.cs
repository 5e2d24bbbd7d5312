/*
 * Binds each hint shop button to the HintItems entry at the button's sibling index, and buys that
 * item on click. It refreshes on register, when the economy config changes and when IAP
 * initializes, so the price text is read again once IAP is ready.
 */
using PrineRex.Config;
using PrineRex.Economy;
using PrineRex.IAP;
using PrineRex.Strange;
using PrineRex.Utils.Extensions;

namespace PrineRex.Marketplace {
    public class HintShopItemButtonMediator : TapButtonMediator<HintShopItemButton> {
        [Inject]
        private EconomyConfig economyConfig;

        [Inject]
        private IAPModel iapModel;

        [Inject]
        private IAPConfig iapConfig;

        [Inject]
        private IAPInitializedSignal iapInitialized;

        public override void OnRegister() {
            economyConfig.OnChanged += OnConfigChanged;

            iapInitialized.AddListener(OnIAPInitialized);

            base.OnRegister();

            Refresh();
        }

        public override void OnRemove() {
            // Unsubscribes both handlers that OnRegister added.
            economyConfig.OnChanged -= OnConfigChanged;

            iapInitialized.RemoveListener(OnIAPInitialized);

            base.OnRemove();
        }

        private void OnConfigChanged(AbstractConfig config) {
            Refresh();
        }

        private void OnIAPInitialized() {
            Refresh();
        }

        void Refresh() {
            // The sibling index must be a valid index into HintItems, so the order of the buttons
            // in the hierarchy decides which item each one shows.
            HintShopItem itemData = economyConfig.HintItems[view.Index];
            // The title comes from the IAP product config for the same ID.
            view.SetData(itemData.id, itemData.count, iapConfig.GetProduct(itemData.id).localizationKey, itemData.isPromoted);
            // Reads ItemID after SetData so the price matches the item just set.
            view.SetPriceString(iapModel.GetPriceString(view.ItemID));
        }

        protected override void OnClick() {
            iapModel.PurchaseProduct(view.ItemID);
        }
    }
}
