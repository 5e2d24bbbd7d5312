/*
 * Button view for the back-to-game action, handled by BackToGameButtonMediator.
 */
using strange.extensions.mediation.impl;
using PrineRex.Strange;

namespace PrineRex.BackToGame
{
    public class BackToGameButton : TapButton
    {

    }
}
