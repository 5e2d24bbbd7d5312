/*
 * A one-value signal whose payload is a TabType; it declares nothing else.
 */
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class ShowTabSignal : TapSignal<TabType>
    {
    }
}
