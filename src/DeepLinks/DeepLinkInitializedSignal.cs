using PrineRex.Strange;

namespace PrineRex.DeepLinks
{
    /// <summary>
    /// Raised once, after the wait, carrying the stored install origin.
    /// </summary>
    public class DeepLinkInitializedSignal : TapSignal<string>
    {
        // This signal indicates DeeplinkModel is initialized and has a value to return
    }
}
