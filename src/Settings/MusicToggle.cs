using PrineRex.Strange;

namespace PrineRex.Settings
{
    /// <summary>
    /// Switch for music; active while it is on.
    /// </summary>
    public class MusicToggle : TapToggle
    {
    }
}
