/*
 * Button for one no-ads product. It holds the product's item ID and shows its title and price.
 */
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.NoAds {
    public class NoAdsItemBtn : TapButton {
        [SerializeField]
        private Text title;

        [SerializeField]
        private Text price;

        [SerializeField]
        private GraphicColor buttonColor;

        private string itemID;

        /// <summary>
        /// colorType defaults to Accent1 when it is left out.
        /// </summary>
        public void SetData(string itemID, string localizationKey, ColorType colorType = ColorType.Accent1) {
            this.itemID = itemID;
            // The localization key goes into the title text unchanged.
            title.text = localizationKey;
            buttonColor.colorType = colorType;
        }

        public void SetPriceText(string priceText) {
            price.text = priceText;
        }

        public string ItemID
        {
            get { return itemID; }
        }
    }
}
