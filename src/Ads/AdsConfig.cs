/*
 * Interstitial pacing settings read by AdsModel: seconds and level loads required before the first
 * ad and between later ones.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Ads
{
    [CreateAssetMenu(fileName = "AdsConfig.asset", menuName = "PrineRex/AdsConfig")]
    public class AdsConfig : AbstractConfig
    {
        [Space]
        public float timeBeforeFirstAd;
        public float timeBetweenAds;

        [Space]
        public int levelsBeforeFirstAd;
        public int levelsBetweenAds;
    }
}
