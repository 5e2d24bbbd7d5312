namespace PrineRex.Strange
{
    /// <summary>
    /// Made and injected by TapContext once every module is initialized.
    /// </summary>
    public interface IContextInitializer
    {
        void InitializeContext();
    }
}
