/*
 * Unity ScriptableObject-style asset with two integer limits, created from the PrineRex asset
 * menu.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.NoAds
{
    [CreateAssetMenu( fileName = "NoAdsConfig.asset", menuName = "PrineRex/" + nameof( NoAdsConfig ) )]
    public class NoAdsConfig : AbstractConfig
    {
        /// <summary>
        /// Adds a visual gap above these fields in the Unity inspector.
        /// </summary>
        [Space]
        public int maxTryCount;
        public int minLevelsCompleted;
    }
}
