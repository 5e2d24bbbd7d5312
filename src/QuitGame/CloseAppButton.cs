/*
 * Button type with no members; CloseAppButtonMediator quits the application when it is clicked.
 */
using PrineRex.Strange;

namespace PrineRex.QuitGame {
    public class CloseAppButton : TapButton
    {

    }
}
