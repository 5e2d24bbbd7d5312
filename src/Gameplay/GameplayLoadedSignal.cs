/*
 * Signal carrying a level as a pair of ints.
 */
using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay
{
    public class GameplayLoadedSignal : TapSignal<Tuple<int, int>>
    {
    }
}
