using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Signal carrying a pair of ints for a level, with no members.
    /// </summary>
    public class LoadingGameplaySignal : TapSignal<Tuple<int, int>>
    {
        
    }
}
