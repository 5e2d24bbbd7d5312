using PrineRex.Windows;

namespace PrineRex.Result
{
    /// <summary>
    /// Plays the level again; in the window's variant for a win with missing stars.
    /// </summary>
    public class ResultRestartButton : CloseWindowButton
    {
    }
}
