/*
 * Config asset listing the promoted games, the random mode, the level threshold for the
 * interstitial, and the placements that are switched on.
 */
using System.Linq;
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.CrossPromo
{
    [CreateAssetMenu(fileName = "CrossPromoConfig", menuName = "PrineRex/CrossPromoConfig")]
    public class CrossPromoConfig : AbstractConfig
    {
        public CrossPromoRandomMode randomMode;
        public int minLevelsCompleted;
        public CrossPromoData[] datas;
        public CrossPromoPlacement[] enabledPlacements;

        public bool IsPlacementEnabled(CrossPromoPlacement placement)
        {
            // Returns true only if the placement appears in the array, so an empty array enables
            // nothing. CrossPromoModel checks this only for the interstitial.
            return enabledPlacements.Any(p => p == placement);
        }
    }
}
