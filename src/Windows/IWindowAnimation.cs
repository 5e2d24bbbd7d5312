namespace PrineRex.Windows
{
    /// <summary>
    /// Show and Hide start the animation and return its duration in seconds.
    /// </summary>
    public interface IWindowAnimation
    {
        float Show();
        float Hide();
    }
}
