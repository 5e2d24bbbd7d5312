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
            // Always returns the Android ID; the iOS ID is never read here.
            get { return androidAppID; }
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
            // Matched against the Android unit ID, the same ID the SDK passes back in its
            // callbacks.
            return placements.FirstOrDefault(data => data.ID == placementID);
        }
    }
}
