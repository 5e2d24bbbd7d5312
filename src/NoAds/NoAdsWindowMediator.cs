/*
 * Closes the no-ads window through WindowModel as soon as AdsRemovedSignal fires, so the window
 * does not stay open after ads are removed.
 */
using PrineRex.Analytics;
using PrineRex.Ads;
using PrineRex.IAP;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Windows;

namespace PrineRex.NoAds {
    public class NoAdsWindowMediator : TapMediator<NoAdsWindow>
    {
        [Inject]
        private AdsRemovedSignal adsRemoved;

        [Inject]
        private WindowModel windowModel;

        public override void OnRegister()
        {
            adsRemoved.AddListener(OnAdsRemoved);
        }

        public override void OnRemove()
        {
            adsRemoved.RemoveListener(OnAdsRemoved);
        }

        private void OnAdsRemoved()
        {
            windowModel.Hide<NoAdsWindow>();
        }
    }
}
