/*
 * Supplies the cross-promo data to show through a single call.
 */
namespace PrineRex.CrossPromo
{
    public interface ICrossPromoRandomizer
    {
        CrossPromoData GetData();
    }
}
