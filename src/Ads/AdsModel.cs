/*
 * Decides when ads may run and shows them through the injected provider. Rewarded placements pass
 * whenever the provider has one ready; interstitials also need no-ads off, enough counted level
 * loads and enough real time since the last shown interstitial. Init must run first: it picks
 * first-ad or between-ad limits from a saved flag and subscribes to level loads and to provider
 * completion, which it re-dispatches as AdCompleteSignal.
 */
using JetBrains.Annotations;
using PrineRex.Gameplay;
using PrineRex.NoAds;
using PrineRex.PlayerPrefs;
using PrineRex.Utils.Structures;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Ads
{
    [UsedImplicitly]
    public class AdsModel : IAdsModel
    {
        [Inject] private IAdsProviderService adsProvider;
        [Inject] private AdsConfig config;
        [Inject] private GameplayLoadedSignal gameplayLoaded;
        [Inject] private AdShownSignal adShown;
        [Inject] private AdCompleteSignal adComplete;

        [Inject] private NoAdsModel noAdsModel;

        /// <summary>
        /// Saved flag; it is true until the first Init stores false, so first-ad limits apply on
        /// that first run only.
        /// </summary>
        private readonly BoolPP isNew = new BoolPP("Ads.IsNew", true);
        private Tuple<int, int> currentLevel;
        private int levelsBeforeAd;
        private float timeBeforeAd;
        private int numLevelsSinceLastAd;
        private float lastAdTime;

        public void Init()
        {
            SetLimits(isNew);
            isNew.Value = false;

            adsProvider.OnAdComplete += HandleAdComplete;
            gameplayLoaded.AddListener(OnGameplayLoaded);
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            // Counts a load only when level != currentLevel, so a load that compares equal to the
            // previous one does not advance the counter.
            if (level != currentLevel)
                numLevelsSinceLastAd++;
            currentLevel = level;
        }

        public bool CanShow(AdPlacement placement, bool ignoreFill = false)
        {
            if (placement.IsInterstitial())
            {
                if (noAdsModel.NoAds)
                    return false;

                if (!CheckLevelLimit() || !CheckTimeLimit())
                    return false;
            }

            if (ignoreFill)
                return true;

            return adsProvider.IsAdReady(placement);
        }

        public bool TryShowAd(AdPlacement placement)
        {
            if (!CanShow(placement))
                return false;

            var result = adsProvider.TryShowAd(placement);
            // Example: levelsBetweenAds 2 and timeBetweenAds 60 mean the next interstitial needs
            // two counted loads and 60 real seconds after this one.
            if (result && placement.IsInterstitial())
            {
                ResetCounters();
                SetLimits();
            }

            if (result)
                adShown.Dispatch(new AdShowData(placement, adsProvider.ProviderID));

            return result;
        }

        private void SetLimits(bool isNew = false)
        {
            if (isNew)
            {
                levelsBeforeAd = config.levelsBeforeFirstAd;
                timeBeforeAd = config.timeBeforeFirstAd;
            }
            else
            {
                levelsBeforeAd = config.levelsBetweenAds;
                timeBeforeAd = config.timeBetweenAds;
            }
        }

        private void ResetCounters()
        {
            numLevelsSinceLastAd = 0;
            lastAdTime = Time.realtimeSinceStartup;
        }

        private void HandleAdComplete(AdResultData data)
        {
            adComplete.Dispatch(data);
        }

        private bool CheckLevelLimit()
        {
            return numLevelsSinceLastAd >= levelsBeforeAd;
        }

        private bool CheckTimeLimit()
        {
            // lastAdTime starts at 0, so before any ad this measures seconds since startup.
            return Time.realtimeSinceStartup - lastAdTime >= timeBeforeAd;
        }
    }
}
