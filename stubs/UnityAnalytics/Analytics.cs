// Stand-in for Unity Analytics' UnityEngine.Analytics.Analytics (analytics backend; not rebuilt):
// accepts each event and logs it with its parameters.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var text = $"{customEventName} {{{string.Join(", ", eventData.Select(p => $"{p.Key}={p.Value}"))}}}";
            Debug.Log($"[UnityAnalytics] event {text}");
            return AnalyticsResult.Ok;
        }
    }
}
