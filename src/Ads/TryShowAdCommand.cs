/*
 * Hands the placement carried by TryShowAdSignal to the ads model, and discards the returned
 * success flag.
 */
using PrineRex.Strange;

namespace PrineRex.Ads
{
    public class TryShowAdCommand : TapCommand
    {
        [Inject] private AdPlacement placement;
        [Inject] private IAdsModel adsModel;

        public override void Execute()
        {
            adsModel.TryShowAd(placement);
        }
    }
}
