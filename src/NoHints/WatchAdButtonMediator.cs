/*
 * Gives a hint in return for watching an ad. A click logs WatchAdClick with the current pack and
 * level and asks for a Hints ad. Every AdCompleteSignal hides the button's parent window. A hint
 * is added only when the completed ad is a Hints placement that finished. The button can be
 * pressed only while a Hints ad can be shown.
 */
using PrineRex.Ads;
using PrineRex.Analytics;
using PrineRex.Economy;
using PrineRex.Gameplay;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.NoHints {
    public class WatchAdButtonMediator : TapButtonMediator<WatchAdButton>
    {
        [Inject]
        private EconomyModel economyModel;

        [Inject]
        private WindowModel windowModel;

        [Inject]
        private TryShowAdSignal tryShowAd;

        [Inject]
        private AdCompleteSignal adComplete;

        [Inject]
        private IAnalyticsService analyticsService;

        [Inject]
        private GameplayModel gameplayModel;

        [Inject]
        private IAdsModel adsModel;

        public override void OnRegister()
        {
            adComplete.AddListener(OnAdComplete);
            base.OnRegister();
        }

        public override void OnRemove()
        {
            adComplete.RemoveListener(OnAdComplete);
            base.OnRemove();
        }

        /// <summary>
        /// Checks ad availability again each frame when Unity calls it as Update.
        /// </summary>
        private void Update() {
            view.Interactable = adsModel.CanShow(AdPlacement.Hints);
        }

        private void OnAdComplete(AdResultData data)
        {
            if (data.placement == AdPlacement.Hints && data.result == AdResult.Finished)
            {
                economyModel.AddHint();
            }
            // Runs for every completed ad, including other placements and a Hints ad that did not
            // finish.
            windowModel.Hide(view.ParentWindow);
        }

        protected override void OnClick()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("WatchAdClick")
                .Parameter("packID", gameplayModel.currentLevel.first)
                .Parameter("levelID", gameplayModel.currentLevel.second));
            tryShowAd.Dispatch(AdPlacement.Hints);
        }
    }
}
