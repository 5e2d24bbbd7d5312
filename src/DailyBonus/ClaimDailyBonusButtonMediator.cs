/*
 * When tapped, it logs the bonus day to analytics, claims the pending reward and hides the window
 * that holds the button.
 */
using PrineRex.Analytics;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.DailyBonus
{
    public class ClaimDailyBonusButtonMediator : TapButtonMediator<ClaimDailyBonusButton>
    {
        [Inject]
        private WindowModel windowModel = null;
    
        [Inject]
        private DailyBonusModel dailyBonusModel = null;

        [Inject]
        private IAnalyticsService analyticsService = null;

        protected override void OnClick()
        {
            // The event is logged before ClaimReward because Day reads IsAvailable. A successful
            // claim stores today's day of year, and after that Day would be -1.
            analyticsService.LogEvent(AnalyticsEvent.Create("DailyBonusClaim").Parameter("day", dailyBonusModel.Day));
            dailyBonusModel.ClaimReward();
            windowModel.Hide(view.ParentWindow);
        }
    }
}
