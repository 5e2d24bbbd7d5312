using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal without payload or members of its own.
    /// </summary>
    public class RestartGameplaySignal : TapSignal
    {
    }
}
