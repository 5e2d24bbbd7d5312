/*
 * TapFactory for no-ads product buttons that fills each new button with the product's ID,
 * localization key, color and current price string.
 */
using JetBrains.Annotations;
using PrineRex.IAP;
using PrineRex.Strange;
using PrineRex.UI;
using UnityEngine;

namespace PrineRex.NoAds {
    public class NoAdsItemBtnFactory : TapFactory<NoAdsItemBtn>
    {
        [Inject]
        private IAPModel iapModel;

        public NoAdsItemBtn GetInstance(ProductData data, ColorType colorType)
        {
            // The parameterless base GetInstance creates the bare button, and this overload then
            // sets it up.
            var instance = GetInstance();
            instance.SetData(data.id, data.localizationKey, colorType);
            instance.SetPriceText(iapModel.GetPriceString(data.id));
            return instance;
        }
    }
}
