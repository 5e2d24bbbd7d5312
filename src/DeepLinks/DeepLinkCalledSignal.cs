using PrineRex.Strange;

namespace PrineRex.DeepLinks
{
    /// <summary>
    /// Raised on every received link origin, including ones after the first.
    /// </summary>
    public class DeepLinkCalledSignal : TapSignal<string>
    {
        // This signal indicates a DeeplinkModel has received a value from a service
    }
}
