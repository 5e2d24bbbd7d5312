/*
 * Marker type for the restart button; RestartButtonMediator handles its clicks.
 */
using PrineRex.Strange;

namespace PrineRex.Gameplay.UI
{
    public class RestartButton : TapButton
    {
    }
}
