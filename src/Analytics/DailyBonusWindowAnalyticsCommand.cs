/*
 * Logs DailyBonusWindowShow with the shown window's day when a DailyBonusWindow is opened.
 */
using PrineRex.DailyBonus;
using PrineRex.Economy;
using PrineRex.NoAds;
using PrineRex.Windows;

namespace PrineRex.Analytics
{
    public class DailyBonusWindowAnalyticsCommand : WindowAnalyticsCommand<DailyBonusWindow>
    {
        protected override void ExecuteOnWindow()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("DailyBonusWindowShow")
                                                    .Parameter("day", Window.Day));
        }
    }
}
