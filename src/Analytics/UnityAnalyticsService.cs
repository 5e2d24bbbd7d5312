/*
 * Sends events to Unity Analytics and keeps user properties in a JSON save named
 * "UnityAnalytics.Save". Every logged event gets all stored properties appended as extra string
 * parameters before it is sent. UnityUserProperties holds the saved list and UnityUserProperty is
 * one name-value pair.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using PrineRex.Utils.Structures;

namespace PrineRex.Analytics
{
    public class UnityAnalyticsService : JSONSave<UnityUserProperties>, IAnalyticsService
    {
        public UnityAnalyticsService() : base("UnityAnalytics.Save")
        {
        }

        public void LogEvent(AnalyticsEvent e)
        {
            // Properties are added to the caller's own event object, so its parameters dictionary
            // is changed by this call.
            save.AddAllToEvent(e);
            
            var result = UnityEngine.Analytics.Analytics.CustomEvent(e.eventName, e.parameters);

            // A result other than Ok is only logged as a warning, and the event is not resent.
            if (result != AnalyticsResult.Ok)
            {
                Debug.LogWarningFormat("[Analytics] Unity analytics error: {0}.", result.ToString());
            }
        }

        public void SetUserProperty(string name, string value)
        {
            bool newProperty = save.AddProperty(name, value);

            // The save file is written only when a new name was stored.
            if (newProperty)
                Save();
        }
    }
    
    [System.Serializable]
    public class UnityUserProperties
    {
        #pragma warning disable 0649
        [SerializeField]
        private List<UnityUserProperty> properties = new List<UnityUserProperty>();
        #pragma warning restore 0649
        
        public bool AddProperty(string name, string value)
        {
            var prop = properties
                .FirstOrDefault(p => p.name == name);
			
            // A name already present keeps its first value. The new value is dropped and false is
            // returned.
            if (prop == null)
            {
                properties.Add(new UnityUserProperty(name, value));
                return true;
            }

            return false;
        }

        public void AddAllToEvent(AnalyticsEvent e)
        {
            foreach (var property in properties)
            {
                e.Parameter(property.name, property.value);
            }
        }
    }

    [System.Serializable]
    public class UnityUserProperty
    {
        public string name;
        public string value;

        public UnityUserProperty(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
