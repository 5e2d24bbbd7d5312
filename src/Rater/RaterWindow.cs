using PrineRex.Windows;

namespace PrineRex.Rater {
    /// <summary>
    /// The rate-us window: a rate button and a close button.
    /// </summary>
    public class RaterWindow : Window
    {
    }
}
