/*
 * Ads model contract: initialise, check a placement, and request an ad.
 */
namespace PrineRex.Ads
{
    public interface IAdsModel
    {
        void Init();

        bool CanShow(AdPlacement placement, bool ignoreFill = false);

        bool TryShowAd(AdPlacement placement);
    }
}
