using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal carrying two ints, with no members of its own.
    /// </summary>
    public class StarsChangedSignal : TapSignal<int, int>
    {
    }
}
