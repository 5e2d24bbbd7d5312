/*
 * Window-closing button type with no members of its own; its mediator supplies the behavior.
 */
using PrineRex.Windows;

namespace PrineRex.NoHints {
    public class GoToMarketButton : CloseWindowButton
    {
        
    }
}
