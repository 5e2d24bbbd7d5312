/*
 * A signal carrying two values; it adds nothing to the library's two-argument Signal.
 */
using strange.extensions.signal.impl;

namespace PrineRex.Strange
{
    public class TapSignal<T1, T2> : Signal<T1, T2>
    {
    }
}
