/*
 * Signals for showing a level pack, which carries an int and a float, and for hiding it.
 */
using PrineRex.Strange;

namespace PrineRex.LevelPacks.Controller
{
    public class ShowLevelPackSignal : TapSignal<int, float> {}
    public class HideLevelPackSignal : TapSignal {}
}
