/*
 * Logs an AdComplete event when AdCompleteSignal fires; the injected AdResultData is the signal's
 * payload, and placement and result are sent as enum names.
 */
using PrineRex.Ads;
using PrineRex.Audio;
using PrineRex.Economy;

namespace PrineRex.Analytics
{
    public class AdCompleteAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private AdResultData resultData;

        public override void Execute()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("AdComplete")
                                                    .Parameter("placement", resultData.placement.ToString())
                                                    .Parameter("provider", resultData.provider)
                                                    .Parameter("result", resultData.result.ToString()));
        }
    }
}
