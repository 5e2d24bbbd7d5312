/*
 * How the cross-promo pick is randomised: per placement or shared.
 */
namespace PrineRex.CrossPromo
{
    public enum CrossPromoRandomMode
    {
        RandomPerPlacement,
        SameForAll
    }
}
