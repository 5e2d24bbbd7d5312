/*
 * Window type with no members; the try-quit button's mediator opens it.
 */
using PrineRex.Windows;

namespace PrineRex.QuitGame {
    public class QuitGameWindow : Window
    {

    }
}
