using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Payload-free signal that declares no members of its own.
    /// </summary>
    public class HintDeactivatedSignal : TapSignal
    {
    }
}
