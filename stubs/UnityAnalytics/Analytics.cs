// Stand-in for Unity Analytics' UnityEngine.Analytics.Analytics (analytics backend; not rebuilt):
// accepts and records each event and logs it with its parameters.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        // Host-side for tests: not in Unity Analytics. Each event as "name {key=value, ...}".
        public static readonly List<string> RecordedEvents = new List<string>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var text = $"{customEventName} {{{string.Join(", ", eventData.Select(p => $"{p.Key}={p.Value}"))}}}";
            RecordedEvents.Add(text);
            Debug.Log($"[UnityAnalytics] event {text}");
            return AnalyticsResult.Ok;
        }
    }
}
