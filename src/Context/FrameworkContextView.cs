/*
 * Scene-side view type that ties FrameworkContext to the TapContextView base. It adds no members.
 */
using PrineRex.Strange;

namespace PrineRex.Context
{
    public class FrameworkContextView : TapContextView<FrameworkContext>
    {
    }
}
