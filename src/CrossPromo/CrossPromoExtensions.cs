/*
 * Maps a placement to its picture format: Interstitial gets the interstitial picture and every
 * other placement gets the banner.
 */
namespace PrineRex.CrossPromo
{
    public static class CrossPromoExtensions
    {
        public static CrossPromoType GetCrossPromoType(this CrossPromoPlacement placement)
        {
            if (placement == CrossPromoPlacement.Interstitial)
                return CrossPromoType.Interstitial;

            return CrossPromoType.Banner;
        }
    }
}
