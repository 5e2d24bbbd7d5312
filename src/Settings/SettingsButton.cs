using PrineRex.Strange;

namespace PrineRex.Settings
{
    /// <summary>
    /// Button that opens the settings window.
    /// </summary>
    public class SettingsButton : TapButton
    {
    }
}
