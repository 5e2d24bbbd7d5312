using PrineRex.Strange;

namespace PrineRex.NoAds
{
    /// <summary>
    /// Dispatched once the no-ads purchase is saved.
    /// </summary>
    public class AdsRemovedSignal : TapSignal
    {
    }
}
