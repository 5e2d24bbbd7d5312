/*
 * Binds a skin shop button to the SkinItems entry at its sibling index and keeps it up to date. It
 * refreshes on register, when the economy model reports a skin refresh, when the economy config
 * changes and when IAP initializes. A click dispatches ToggleSkinSignal with the item ID, and
 * ToggleSkinCommand decides whether to equip, unequip or buy.
 */
using PrineRex.Config;
using PrineRex.Economy;
using PrineRex.IAP;
using PrineRex.Strange;

namespace PrineRex.Marketplace {
    public class SkinShopItemButtonMediator : TapButtonMediator<SkinShopItemButton> {
        [Inject]
        private EconomyConfig economyConfig;

        [Inject]
        private EconomyModel economyModel;

        [Inject]
        private ToggleSkinSignal toggleSkin;

        [Inject]
        private IAPModel iapModel;

        [Inject]
        private IAPInitializedSignal iapInitialized;

        public override void OnRegister() {
            economyModel.OnSkinsRefresh += OnSkinsRefresh;

            economyConfig.OnChanged += OnConfigChanged;

            iapInitialized.AddListener(OnIAPInitialized);

            base.OnRegister();

            Refresh();
        }

        public override void OnRemove() {
            economyModel.OnSkinsRefresh -= OnSkinsRefresh;

            economyConfig.OnChanged -= OnConfigChanged;

            iapInitialized.RemoveListener(OnIAPInitialized);

            base.OnRemove();
        }

        private void OnSkinsRefresh() {
            Refresh();
        }

        private void OnConfigChanged(AbstractConfig config) {
            Refresh();
        }

        private void OnIAPInitialized() {
            Refresh();
        }

        void Refresh() {
            // The sibling index must be a valid index into SkinItems.
            SkinShopItem itemData = economyConfig.SkinItems[view.Index];
            view.SetData(itemData.id, itemData.image);
            view.SetUnlocked(economyModel.IsSkinUnlocked(view.ItemID));
            // Active only when this item's ID equals the model's active skin ID.
            view.SetActive(economyModel.ActiveSkin == view.ItemID);
            // The price is set even for an unlocked skin, although the price object is hidden
            // then.
            view.SetPriceString(iapModel.GetPriceString(view.ItemID));
        }

        protected override void OnClick() {
            toggleSkin.Dispatch(view.ItemID);
        }
    }
}
