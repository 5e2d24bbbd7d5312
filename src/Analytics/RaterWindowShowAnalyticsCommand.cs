/*
 * Logs a parameterless "RaterWindowShow" event when the injected window is exactly a RaterWindow.
 */
using PrineRex.Rater;

namespace PrineRex.Analytics
{
    public class RaterWindowShowAnalyticsCommand : WindowAnalyticsCommand<RaterWindow>
    {
        protected override void ExecuteOnWindow()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("RaterWindowShow"));
        }
    }
}
