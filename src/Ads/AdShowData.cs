/*
 * Immutable record that an ad started, dispatched by AdsModel through AdShownSignal.
 */
namespace PrineRex.Ads
{
    public class AdShowData
    {
        public readonly AdPlacement placement;
        public readonly string provider;

        public AdShowData(AdPlacement placement, string provider)
        {
            this.placement = placement;
            this.provider = provider;
        }
    }
}
