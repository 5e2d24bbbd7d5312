using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal carrying a level as a pair of ints.
    /// </summary>
    public class LoadGameplaySignal : TapSignal<Tuple<int, int>>
    {
    }
}
