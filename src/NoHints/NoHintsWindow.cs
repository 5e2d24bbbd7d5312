/*
 * Window type with no members of its own; all of its behavior comes from Window.
 */
using PrineRex.Windows;

namespace PrineRex.NoHints {
    public class NoHintsWindow : Window
    {

    }
}
