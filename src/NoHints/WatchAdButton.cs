/*
 * Window-closing button type with no members; WatchAdButtonMediator gives it its behavior.
 */
using PrineRex.Windows;

namespace PrineRex.NoHints {
    public class WatchAdButton : CloseWindowButton
    {

    }
}
