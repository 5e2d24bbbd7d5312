/*
 * Config asset holding store bundle IDs and two rating thresholds; it can be created from the
 * PrineRex/RaterConfig asset menu.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Rater {
    [CreateAssetMenu(fileName = "RaterConfig", menuName = "PrineRex/RaterConfig")]
    public class RaterConfig : AbstractConfig
    {
        public string itunesBundleID;

        public string googlePlayBundleID;

        public int maxTryCount;

        public int minLevelsCompleted;
    }
}
