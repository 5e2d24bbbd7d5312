/*
 * Button type with no members; its mediator opens the quit window on click.
 */
using PrineRex.Strange;

namespace PrineRex.QuitGame {
    public class TryQuitGameButon : TapButton
    {

    }
}
