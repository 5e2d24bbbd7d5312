using PrineRex.NoAds;
using PrineRex.Windows;

namespace PrineRex.Analytics
{
    public class NoAdsWindowShowAnalyticsCommand : WindowAnalyticsCommand<NoAdsWindow>
    {
        protected override void ExecuteOnWindow()
        {
            // Reports the last noAdsSource that was set, defaulting to Auto.
            analyticsService.LogEvent(AnalyticsEvent.Create("NoAdsWindowShow")
                                                    .Parameter("source", AnalyticsDataHelper.noAdsSource.ToString()));
        }
    }
}
