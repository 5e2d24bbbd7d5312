/*
 * Rater service that shows RaterWindow. When rating is clicked, it opens the store URL built from
 * the configured Google Play bundle ID and then hides the window.
 */
using JetBrains.Annotations;
using PrineRex.Windows;
using PrineRex.Ads;
using PrineRex.Utils.Store;
using UnityEngine;

namespace PrineRex.Rater {
    [UsedImplicitly]
    public class AndroidRaterService : IRaterService
    {
        [Inject]
        private WindowFactory windowFactory;

        [Inject]
        private WindowModel windowModel;

        [Inject]
        private RaterConfig raterConfig;

        public void ShowRater()
        {
            windowFactory.CreateWindow<RaterWindow>().Show();
        }

        public void RateClicked()
        {
            Application.OpenURL(StoreURL.GetStoreURL(raterConfig.googlePlayBundleID));
            windowModel.Hide<RaterWindow>();
        }
    }
}
