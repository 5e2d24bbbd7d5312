/*
 * A signal carrying a Window; WindowModule binds it as one shared instance.
 */
using PrineRex.Strange;

namespace PrineRex.Windows
{
    public class WindowHiddenSignal : TapSignal<Window>
    {
    }
}
