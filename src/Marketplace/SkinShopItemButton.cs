/*
 * Shop button for a skin. It shows the skin image, a price while the skin is locked and a toggle
 * once it is unlocked. SetUnlocked switches between the price object and the toggle, and SetActive
 * sets the toggle state. Index is the sibling position the mediator uses to find its config entry.
 */
using JetBrains.Annotations;
using PrineRex.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Marketplace {
    public class SkinShopItemButton : TapButton {
        [SerializeField]
        private Image skinBackground;

        [SerializeField]
        private GameObject priceGO;

        [SerializeField]
        private Text priceText;

        [SerializeField]
        private TapToggle activeToggle;

        private string itemID;

        protected override void Awake() {
            // Every button starts locked, showing the price, before base.Awake runs.
            SetUnlocked(false);
            base.Awake();
        }

        public void SetData(string itemID, Sprite skinBackground) {
            this.itemID = itemID;
            this.skinBackground.sprite = skinBackground;
        }

        public void SetPriceString(string priceString) {
            priceText.text = priceString;
        }

        public void SetUnlocked(bool unlocked) {
            // Only one of the toggle and the price object is visible at a time.
            activeToggle.gameObject.SetActive(unlocked);
            priceGO.SetActive(!unlocked);
        }

        public void SetActive(bool active) {
            activeToggle.SetActive(active);
        }

        public string ItemID
        {
            get { return itemID; }
        }

        public int Index { get { return transform.GetSiblingIndex(); } }
    }
}
