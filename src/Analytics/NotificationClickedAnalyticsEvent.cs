/*
 * Logs a "NotificationClick" event with the injected click data's id and time, using the analytics
 * service from the AnalyticsCommand base.
 */
using strange.extensions.command.impl;
using PrineRex.LocalNotifications;

namespace PrineRex.Analytics
{
    public class NotificationClickedAnalyticsEvent : AnalyticsCommand
    {
        [Inject]
        private NotificationClickedData clickData;
        
        public override void Execute()
        {
            analyticsService.LogEvent(
                AnalyticsEvent.Create("NotificationClick")
                    .Parameter("id", clickData.id)
                    .Parameter("time", clickData.time)
            );
        }
    }
}
