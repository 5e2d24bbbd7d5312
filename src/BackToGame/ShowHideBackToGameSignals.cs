/*
 * Parameterless signals that show and hide the back-to-game view.
 */
using PrineRex.Strange;

namespace PrineRex.BackToGame
{
    public class ShowBackToGameSignal : TapSignal
    {
        
    }
    
    public class HideBackToGameSignal : TapSignal
    {
        
    }
}
