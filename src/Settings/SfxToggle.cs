using PrineRex.Strange;

namespace PrineRex.Settings
{
    /// <summary>
    /// Switch for sound effects; active while they are on.
    /// </summary>
    public class SfxToggle : TapToggle
    {
    }
}
