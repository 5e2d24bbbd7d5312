using PrineRex.Strange;

namespace PrineRex.Rater {
    /// <summary>
    /// Button in the rater window that opens the store page.
    /// </summary>
    public class RateButton : TapButton
    {
    }
}
