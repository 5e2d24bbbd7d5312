/*
 * Logs BackToGameShow with the tab that is current when ShowBackToGameSignal fires, reading
 * TabModel at that moment.
 */
using PrineRex.Economy;
using PrineRex.Windows;
using PrineRex.Tab;

namespace PrineRex.Analytics
{
    public class BackToGameAnalyticsCommand : AnalyticsCommand
    {
        [Inject] private TabModel tabModel;
        public override void Execute()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("BackToGameShow")
                                                    .Parameter("tab", tabModel.currentTab.ToString()));
        }
    }
}
