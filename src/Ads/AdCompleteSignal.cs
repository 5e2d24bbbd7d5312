using PrineRex.Strange;

namespace PrineRex.Ads
{
    /// <summary>
    /// Dispatched when the provider reports an ad's result.
    /// </summary>
    public class AdCompleteSignal : TapSignal<AdResultData>
    {
    }
}
