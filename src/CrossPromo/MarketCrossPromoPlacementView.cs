/*
 * Separate view type so CrossPromoModule can bind the marketplace slot to its own mediator. It
 * adds no members.
 */
namespace PrineRex.CrossPromo
{
    public class MarketCrossPromoPlacementView : CrossPromoPlacementView
    {
    }
}
