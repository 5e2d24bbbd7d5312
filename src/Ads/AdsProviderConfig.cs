using System.Linq;
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Ads
{
    [CreateAssetMenu(fileName = "AdsProviderConfig.asset", menuName = "PrineRex/AdsProviderConfig")]
    public class AdsProviderConfig : AbstractConfig
    {
        [SerializeField] private string androidAppID;
        [SerializeField] private string iOSAppID;
        [SerializeField] private AdPlacementData[] placements;

        public string AppID
        {
            // The platform's app ID.
#if UNITY_IOS
            get { return iOSAppID; }
#else
            get { return androidAppID; }
#endif
        }

        public AdPlacementData[] Placements
        {
            get { return placements; }
        }

        public AdPlacementData GetAdPlacementData(AdPlacement placement)
        {
            // First match wins; returns null when nothing matches, and callers that read
            // .Placement or .ID on the result will throw.
            return placements.FirstOrDefault(data => data.Placement == placement);
        }

        public AdPlacementData GetAdPlacementData(string placementID)
        {
            // Matched against the platform's unit ID, the same ID the SDK passes back in its
            // callbacks.
            return placements.FirstOrDefault(data => data.ID == placementID);
        }
    }
}
