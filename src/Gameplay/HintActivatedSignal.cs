/*
 * Signal with no payload and no members of its own.
 */
using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    public class HintActivatedSignal : TapSignal
    {
    }
}
