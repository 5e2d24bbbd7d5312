using PrineRex.Strange;

namespace PrineRex.Ads
{
    /// <summary>
    /// Dispatched when an ad starts showing.
    /// </summary>
    public class AdShownSignal : TapSignal<AdShowData>
    {
    }
}
