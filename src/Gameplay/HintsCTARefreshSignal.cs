using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal carrying a single bool, with no members of its own.
    /// </summary>
    public class HintsCTARefreshSignal : TapSignal<bool>
    {
    }
}
