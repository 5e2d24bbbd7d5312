/*
 * Forwards analytics calls to every registered service in the order they were added. Before
 * forwarding, each event is written with its parameters to the Unity console.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.Analytics
{
    [UsedImplicitly]
    public class AnalyticsModel : IAnalyticsService
    {
        /// <summary>
        /// Filled by AddService; while it is empty, events only reach the console log.
        /// </summary>
        private readonly List<IAnalyticsService> services = new List<IAnalyticsService>();

        public void AddService(IAnalyticsService service)
        {
            services.Add(service);
        }
        
        public void LogEvent(AnalyticsEvent e)
        {
            string parametersLog = string.Empty;
            
            foreach (var param in e.parameters)
            {
                // Each parameter gets its own line, so parameters id=5 and time=3 give
                // "id=5\ntime=3\n".
                parametersLog += param.Key + "=" + param.Value + "\n";
            }
            
            Debug.LogFormat("[Analytics] Logging analytics event: {0}\n{1}", e.eventName, parametersLog);

            foreach (IAnalyticsService service in services)
            {
                service.LogEvent(e);
            }
        }

        public void SetUserProperty(string name, string value)
        {
            foreach (IAnalyticsService service in services)
            {
                service.SetUserProperty(name, value);
            }
        }
    }
}
