/*
 * Logs a "CrossPromoTryShow" event for its placement before the shared register logic decides
 * whether to show it, so each registration counts as one attempt.
 */
using PrineRex.Analytics;

namespace PrineRex.CrossPromo
{
    public class CrossPromoPlacementMediator : AbstractCrossPromoPlacementMediator<CrossPromoPlacementView>
    {
        public override void OnRegister()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("CrossPromoTryShow").Parameter("placement", view.placement.ToString()));
            base.OnRegister();
        }
    }
}
