/*
 * TabModel dispatches it with the tab whose slide has just completed.
 */
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class TabShownSignal : TapSignal<TabType>
    {
    }
}
