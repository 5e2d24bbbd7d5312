namespace PrineRex.Utils.Store
{
    public static class StoreURL
    {
        /// <summary>
        /// The Google Play page of the app with this bundle id.
        /// </summary>
        public static string GetStoreURL(string bundleID)
        {
            return "https://play.google.com/store/apps/details?id=" + bundleID;
        }
    }
}
