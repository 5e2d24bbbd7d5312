/*
 * Kinds of cross-promo display: a banner or an interstitial.
 */
namespace PrineRex.CrossPromo
{
    public enum CrossPromoType
    {
        Banner,
        Interstitial
    }
}
