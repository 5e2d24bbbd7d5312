using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal that has no payload and no members of its own.
    /// </summary>
    public class ToggleHintSignal : TapSignal {}
}
