namespace PrineRex.Windows
{
    /// <summary>
    /// How dark the backdrop under the top window gets: not at all, WindowFade's fadeAmount, or fully.
    /// </summary>
    public enum WindowFadeMode
    {
        None,
        Fade,
        Full
    }
}
