/*
 * On click, creates a ResultWindow through the window factory and calls Show(0f) on it.
 * PlayClickSFX is overridden with an empty body, so no click sound is played from here.
 */
using PrineRex.Economy;
using PrineRex.Result;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using PrineRex.Windows;

namespace PrineRex.Gameplay.UI
{
    public class GameplayContinueButtonMediator : TapButtonMediator<GameplayContinueButton>
    {
        [Inject] private WindowFactory windowFactory;


        protected override void OnClick()
        {
            windowFactory.CreateWindow<ResultWindow, ResultWindowConstructor>().Show(0f);
        }

        protected override void PlayClickSFX()
        {
        }
    }
}
