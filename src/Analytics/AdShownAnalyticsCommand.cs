/*
 * Logs an AdShow event for each AdShownSignal, which AdsModel dispatches only after the provider
 * accepted the show.
 */
using PrineRex.Ads;
using PrineRex.Audio;
using PrineRex.Economy;

namespace PrineRex.Analytics
{
    public class AdShownAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private AdShowData showData;

        public override void Execute()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("AdShow")
                                                    .Parameter("placement", showData.placement.ToString())
                                                    .Parameter("provider", showData.provider));
        }
    }
}
