/*
 * Fills a no-ads window with one button per no-ads product from the IAP config, and picks each
 * button's color by its position.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using PrineRex.IAP;
using PrineRex.UI;
using PrineRex.Windows;
using UnityEngine;

namespace PrineRex.NoAds {
    [UsedImplicitly]
    public class NoAdsWindowConstructor : IWindowConstructor<NoAdsWindow> {
        [Inject]
        private IAPConfig iapConfig;

        [Inject]
        private NoAdsItemBtnFactory btnFactory;

        public void Construct(NoAdsWindow window) {
            var buttonInstances = new List<NoAdsItemBtn>(iapConfig.NoAdsProducts.Count);
            var i = 0;
            foreach (ProductData noAdsProduct in iapConfig.NoAdsProducts) {
                // Example with 3 products: index 0 gets Accent1, index 1 Accent3 and index 2
                // Accent2. With 2 products the second gets Accent3, because the index 1 check
                // comes first. A single product gets Accent2.
                var colorType = ColorType.Accent1;
                if (i == 1) {
                    colorType = ColorType.Accent3;
                }
                else if (i == iapConfig.NoAdsProducts.Count - 1) {
                    colorType = ColorType.Accent2;
                }
                buttonInstances.Add(btnFactory.GetInstance(noAdsProduct, colorType));
                i++;
            }
            window.SetButtons(buttonInstances);
        }
    }
}
