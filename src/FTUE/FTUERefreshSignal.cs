/*
 * Signal carrying the new tutorial state from the tutorial model.
 */
using PrineRex.Strange;

namespace PrineRex.FTUE
{
    public class FTUERefreshSignal : TapSignal<bool> {}
}
