using PrineRex.Strange;

namespace PrineRex.Ads
{
    /// <summary>
    /// Asks for an ad at a placement; TryShowAdCommand checks the limits.
    /// </summary>
    public class TryShowAdSignal : TapSignal<AdPlacement>
    {
    }
}
