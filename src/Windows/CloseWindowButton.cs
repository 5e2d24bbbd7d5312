using PrineRex.Strange;

namespace PrineRex.Windows
{
    /// <summary>
    /// Closes the window it sits in, found up its parents.
    /// </summary>
    public class CloseWindowButton : TapButton
    {
        public Window ParentWindow => GetComponentInParent<Window>();
    }
}
