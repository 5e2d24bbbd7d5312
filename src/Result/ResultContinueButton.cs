using PrineRex.Windows;

namespace PrineRex.Result
{
    /// <summary>
    /// Moves on to the next level; in the window's variant for a win with all stars.
    /// </summary>
    public class ResultContinueButton : CloseWindowButton
    {
    }
}
