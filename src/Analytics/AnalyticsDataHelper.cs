namespace PrineRex.Analytics
{
    public static class AnalyticsDataHelper
    {
        /// <summary>
        /// Static state read when GameStart is logged; it defaults to Gameplay.
        /// </summary>
        public static GameStartSource gameStartSource = GameStartSource.Gameplay;
        /// <summary>
        /// Defaults to Window, the first enum value, until set.
        /// </summary>
        public static NoAdsSource noAdsSource;
    }

    public enum GameStartSource
    {
        Gameplay,
        NotificationClick,
        BonusWindow
    }

    public enum NoAdsSource
    {
        Window,
        Settings,
    }
}
