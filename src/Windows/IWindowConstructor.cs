namespace PrineRex.Windows
{
    /// <summary>
    /// Fills a freshly created window; WindowFactory injects it before Construct runs.
    /// </summary>
    public interface IWindowConstructor<T> where T : Window
    {
        void Construct(T window);
    }
}
