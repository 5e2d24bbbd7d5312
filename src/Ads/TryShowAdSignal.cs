using PrineRex.Strange;

namespace PrineRex.Ads
{
    /// <summary>
    /// Asks for an ad at a placement; TryShowAdCommand hands it to the ads model, which checks the limits.
    /// </summary>
    public class TryShowAdSignal : TapSignal<AdPlacement>
    {
    }
}
