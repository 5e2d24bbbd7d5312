// Stand-in for the GameAnalytics SDK's GameAnalyticsSDK.Events.GA_SpecialEvents component (analytics
// backend; not rebuilt). Added to the GameAnalytics object; it sends nothing here.
using UnityEngine;

namespace GameAnalyticsSDK.Events
{
    public class GA_SpecialEvents : MonoBehaviour
    {
    }
}
