/*
 * TabModel dispatches it with the new tab as soon as ShowTab starts the slide.
 */
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabShowingSignal : TapSignal<TabType>
    {
    }
}
