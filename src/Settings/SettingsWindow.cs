using PrineRex.Windows;

namespace PrineRex.Settings
{
    /// <summary>
    /// The settings window: sound switches, no-ads button and close button.
    /// </summary>
    public class SettingsWindow : Window
    {
    }
}
