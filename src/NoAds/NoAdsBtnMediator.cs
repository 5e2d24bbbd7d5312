/*
 * Mediator for the no-ads button. A click records the button's source for analytics and opens the
 * no-ads window. The button hides itself once ads are removed, which is checked on register and on
 * each AdsRemovedSignal.
 */
using PrineRex.Analytics;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.NoAds {
    public class NoAdsBtnMediator : TapButtonMediator<NoAdsBtn>
    {
        [Inject]
        private WindowFactory windowFactory;

        [Inject]
        private NoAdsModel noAdsModel;

        [Inject]
        private AdsRemovedSignal adsRemoved;

        public override void OnRegister()
        {
            Refresh();
            adsRemoved.AddListener(OnAdsRemoved);
            base.OnRegister();
        }

        public override void OnRemove()
        {
            adsRemoved.RemoveListener(OnAdsRemoved);
            base.OnRemove();
        }

        protected override void OnClick()
        {
            // Stored in AnalyticsDataHelper's static field before the window opens.
            AnalyticsDataHelper.noAdsSource = view.source;
            windowFactory.CreateWindow<NoAdsWindow, NoAdsWindowConstructor>().Show();
        }

        private void OnAdsRemoved()
        {
            Refresh();
        }

        private void Refresh()
        {
            // This only hides the button; nothing here shows it again when NoAds is false.
            if (noAdsModel.NoAds)
            {
                view.gameObject.SetActive(false);
            }
        }
    }
}
