/*
 * Builds a named analytics event whose typed parameters collect in one dictionary. Each Parameter
 * overload adds one entry and returns the same instance, so calls chain, and services later read
 * eventName and parameters directly.
 */
using System.Collections.Generic;

namespace PrineRex.Analytics
{
    public class AnalyticsEvent
    {
        public readonly string eventName;

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same parameter name is added twice to one
        /// event.
        /// </summary>
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>(10);

        public AnalyticsEvent(string eventName)
        {
            this.eventName = eventName;
        }

        public AnalyticsEvent Parameter(string name, bool value)
        {
            parameters.Add(name, value);
            return this;
        }

        public AnalyticsEvent Parameter(string name, int value)
        {
            parameters.Add(name, value);
            return this;
        }

        public AnalyticsEvent Parameter(string name, float value)
        {
            parameters.Add(name, value);
            return this;
        }

        public AnalyticsEvent Parameter(string name, string value)
        {
            parameters.Add(name, value);
            return this;
        }

        public static AnalyticsEvent Create(string eventName)
        {
            return new AnalyticsEvent(eventName);
        }
    }
}
