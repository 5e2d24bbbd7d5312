/*
 * Declares the analytics contract: log an event object and set a named string user property.
 */
using UnityEngine;

namespace PrineRex.Analytics
{
    public interface IAnalyticsService
    {
        void LogEvent(AnalyticsEvent e);
        void SetUserProperty(string name, string value);
    }
}
