namespace PrineRex.CrossPromo
{
    /// <summary>
    /// Market is the banner on the marketplace tab.
    /// </summary>
    public enum CrossPromoPlacement
    {
        Interstitial,
        Market
    }
}
