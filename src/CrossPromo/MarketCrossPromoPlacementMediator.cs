/*
 * Mediator for the marketplace cross-promo slot. Besides the check on register, it logs a try-show
 * event and refreshes the slot each time TabShowingSignal reports the Marketplace tab, so the
 * picked game can change between visits.
 */
using PrineRex.Analytics;
using PrineRex.Strange;
using PrineRex.Tab;
using JetBrains.Annotations;

namespace PrineRex.CrossPromo
{
    public class MarketCrossPromoPlacementMediator : AbstractCrossPromoPlacementMediator<MarketCrossPromoPlacementView>
    {
        [Inject] private TabShowingSignal tabShowing { get; [UsedImplicitly] set; }

        public override void OnRegister()
        {
            // The listener is added before base registration and removed in OnRemove, so a removed
            // view receives no tab events.
            tabShowing.AddListener(OnTabShowing);
            base.OnRegister();
        }

        public override void OnRemove()
        {
            tabShowing.RemoveListener(OnTabShowing);
            base.OnRemove();
        }

        private void OnTabShowing(TabType tabType)
        {
            if (tabType == TabType.Marketplace)
            {
                analyticsService.LogEvent(AnalyticsEvent.Create("CrossPromoTryShow").Parameter("placement", view.placement.ToString()));
                RefreshCrossPromo();
            }
        }
    }
}
