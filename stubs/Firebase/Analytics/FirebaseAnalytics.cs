// Stand-in for Firebase's Firebase.Analytics.FirebaseAnalytics (analytics backend; not rebuilt):
// accepts each event and user property and logs it.
using System.Linq;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, params Parameter[] parameters)
        {
            var text = $"{name} {{{string.Join(", ", parameters.Where(p => p != null).Select(p => $"{p.name}={p.value}"))}}}";
            Debug.Log($"[Firebase] event {text}");
        }

        public static void SetUserProperty(string name, string property)
        {
            Debug.Log($"[Firebase] user property {name}={property}");
        }
    }
}
