namespace PrineRex.Rater {
    /// <summary>
    /// Asks the player to rate the app in the store.
    /// </summary>
    public interface IRaterService
    {
        void ShowRater();

        void RateClicked();
    }
}
