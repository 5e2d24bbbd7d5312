/*
 * Immutable record of how one ad ended, built by providers and passed on through AdCompleteSignal
 * to analytics.
 */
namespace PrineRex.Ads
{
    public class AdResultData
    {
        public readonly AdPlacement placement;
        public readonly AdResult result;
        public readonly string provider;

        public AdResultData(AdPlacement placement, AdResult result, string provider)
        {
            this.placement = placement;
            this.result = result;
            this.provider = provider;
        }
    }
}
