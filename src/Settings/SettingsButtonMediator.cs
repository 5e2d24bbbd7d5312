/*
 * Each click asks the window factory for a SettingsWindow and shows it.
 */
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.Settings
{
    public class SettingsButtonMediator : TapButtonMediator<SettingsButton>
    {
        [Inject]
        private WindowFactory windowFactory;

        protected override void OnClick()
        {
            windowFactory.CreateWindow<SettingsWindow>().Show();
        }
    }
}
