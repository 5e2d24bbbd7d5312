// Stand-in for the GameAnalytics SDK's GameAnalyticsSDK.GameAnalytics component (analytics backend;
// not rebuilt). The code sends it no events; it only initializes.
using UnityEngine;

namespace GameAnalyticsSDK
{
    public class GameAnalytics : MonoBehaviour
    {
        public static void Initialize()
        {
            Debug.Log("[GameAnalytics] initialized");
        }
    }
}
