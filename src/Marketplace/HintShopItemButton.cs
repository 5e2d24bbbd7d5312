/*
 * Shop button for a hint pack. It stores the item ID and fills its title, count and price texts.
 * Promoted items use Accent3 on the background and price, others use Accent1, and Apply runs after
 * each colorType change. Index is the button's position among its siblings, which the mediator
 * uses to choose its config entry.
 */
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Marketplace {
    public class HintShopItemButton : TapButton {
        [SerializeField]
        private GraphicColor backgroundColor;

        [SerializeField]
        private GraphicColor priceColor;

        [SerializeField]
        private Text titleText;

        [SerializeField]
        private Text priceText;

        [SerializeField]
        private Text counter;

        private string itemID;

        public void SetData(string itemID, int count, string localizationKey, bool isPromoted) {
            this.itemID = itemID;
            // The localization key is written into the text as it is.
            titleText.text = localizationKey;
            // Example: a count of 5 shows as x5.
            counter.text = "x" + count;
            SetCTA(isPromoted);
            if (isPromoted) {
                backgroundColor.colorType = ColorType.Accent3;
                priceColor.colorType = ColorType.Accent3;
            }
            else {
                backgroundColor.colorType = ColorType.Accent1;
                priceColor.colorType = ColorType.Accent1;
            }
            backgroundColor.Apply();
            priceColor.Apply();
        }

        public void SetPriceString(string priceString) {
            priceText.text = priceString;
        }

        public string ItemID {
            get { return itemID; }
        }

        public int Index { get { return transform.GetSiblingIndex(); } }
    }
}
