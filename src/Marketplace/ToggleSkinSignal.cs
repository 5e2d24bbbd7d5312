/*
 * Signal carrying a skin item ID; MarketplaceModule binds it to ToggleSkinCommand.
 */
using PrineRex.Strange;

namespace PrineRex.Marketplace {
    public class ToggleSkinSignal : TapSignal<string>
    { }
}
