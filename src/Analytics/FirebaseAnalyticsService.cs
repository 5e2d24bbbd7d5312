/*
 * Sends events and user properties to Firebase Analytics. An extension method converts the event's
 * parameter dictionary into a Firebase Parameter array, picking the constructor by each value's
 * runtime type.
 */
using UnityEngine;
using Firebase.Analytics;

namespace PrineRex.Analytics
{
    public class FirebaseAnalyticsService : IAnalyticsService
    {
        public void LogEvent(AnalyticsEvent e)
        {
            FirebaseAnalytics.LogEvent(e.eventName, e.GetFirebaseParameters());
        }

        public void SetUserProperty(string name, string value)
        {
            FirebaseAnalytics.SetUserProperty(name, value);
        }
    }
    
    public static class FirebaseAnalyticsExtensions
    {
        public static Parameter[] GetFirebaseParameters(this AnalyticsEvent e)
        {
            // The array has one slot per dictionary entry, filled in enumeration order.
            Parameter[] parameters = new Parameter[e.parameters.Count];

            // i advances for every entry, including unsupported types, so each later entry keeps
            // its own slot.
            int i = 0;

            foreach (var dictEntry in e.parameters)
			{
                if (dictEntry.Value is bool)
                {
                    // Booleans are sent in their string form, "True" or "False".
                    parameters[i] = new Parameter(dictEntry.Key, dictEntry.Value.ToString());
                }
				else if (dictEntry.Value is string)
				{
                    parameters[i] = new Parameter(dictEntry.Key, (string)dictEntry.Value);
				}
				else if (dictEntry.Value is int)
				{
                    parameters[i] = new Parameter(dictEntry.Key, (int)dictEntry.Value);
				}
				else if (dictEntry.Value is float)
				{
                    parameters[i] = new Parameter(dictEntry.Key, (float)dictEntry.Value);
				}
				else
				{
					// Types other than bool, string, int and float only produce an error log here.
					Debug.LogErrorFormat("[FirebaseAnalytics] Incorrect type: {0}.", dictEntry.Value.GetType());
				}

                i++;
            }

            return parameters;
        }
    }
}
