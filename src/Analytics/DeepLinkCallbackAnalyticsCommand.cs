/*
 * Logs a deep-link click; origin is the string payload of DeepLinkCalledSignal.
 */
namespace PrineRex.Analytics
{
    public class DeepLinkCallbackAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private string origin;

        public override void Execute()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("DeepLinkCLick")
                .Parameter("origin", origin));
        }
    }
}
