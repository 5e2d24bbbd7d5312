/*
 * A signal with no payload; it adds nothing to the library's Signal.
 */
using strange.extensions.signal.impl;

namespace PrineRex.Strange
{
    public class TapSignal : Signal
    {
    }
}
