/*
 * On DeepLinkInitializedSignal, stores the install origin as the UA_Source user property and also
 * logs it as an event.
 */
namespace PrineRex.Analytics
{
    public class DeepLinkInitializedAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private string installOrigin;

        public override void Execute()
        {
            analyticsService.SetUserProperty("UA_Source", installOrigin);

            analyticsService.LogEvent(AnalyticsEvent.Create("DeepLinkInit")
                .Parameter("installOrigin", installOrigin));
        }
    }
}
