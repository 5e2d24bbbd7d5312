// Stand-in for Firebase's Firebase.Analytics.FirebaseAnalytics (analytics backend; not rebuilt):
// accepts and records each event and user property and logs it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        // Host-side for tests: not in Firebase. Each event as "name {key=value, ...}".
        public static readonly List<string> RecordedEvents = new List<string>();
        // Host-side for tests: not in Firebase.
        public static readonly Dictionary<string, string> UserProperties = new Dictionary<string, string>();

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            var text = $"{name} {{{string.Join(", ", parameters.Where(p => p != null).Select(p => $"{p.name}={p.value}"))}}}";
            RecordedEvents.Add(text);
            Debug.Log($"[Firebase] event {text}");
        }

        public static void SetUserProperty(string name, string property)
        {
            UserProperties[name] = property;
            Debug.Log($"[Firebase] user property {name}={property}");
        }
    }
}
