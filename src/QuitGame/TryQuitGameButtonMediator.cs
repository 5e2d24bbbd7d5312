/*
 * Opens a new QuitGameWindow on each click, using the WindowFactory overload that takes no
 * constructor type.
 */
using PrineRex.Ads;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.QuitGame {
    public class TryQuitGameButtonMediator : TapButtonMediator<TryQuitGameButon>
    {
        [Inject]
        private WindowFactory windowFactory;

        protected override void OnClick()
        {
            windowFactory.CreateWindow<QuitGameWindow>().Show();
        }
    }
}
