namespace PrineRex.Analytics
{
    public static class AnalyticsDataHelper
    {
        /// <summary>
        /// Static state read when GameStart is logged; it defaults to AppStart.
        /// </summary>
        public static GameStartSource gameStartSource = GameStartSource.AppStart;
        /// <summary>
        /// Defaults to Auto, the first enum value, until set.
        /// </summary>
        public static NoAdsSource noAdsSource;
    }
}
