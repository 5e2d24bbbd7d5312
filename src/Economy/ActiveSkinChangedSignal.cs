/*
 * Signal carrying the id of the newly active skin.
 */
using PrineRex.Strange;

namespace PrineRex.Economy {
    public class ActiveSkinChangedSignal : TapSignal<string>
    {
    }
}
