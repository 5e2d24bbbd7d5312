/*
 * Logs "SettingsWindowShow" when the injected window is a SettingsWindow, with the currently
 * selected tab as a string parameter.
 */
using PrineRex.Settings;
using PrineRex.Tab;

namespace PrineRex.Analytics
{
    public class SettingsWindowAnalyticsCommand : WindowAnalyticsCommand<SettingsWindow>
    {
        [Inject]
        private TabModel tabModel;
        
        protected override void ExecuteOnWindow()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("SettingsWindowShow")
                .Parameter("tab", tabModel.currentTab.ToString()));
        }
    }
}
