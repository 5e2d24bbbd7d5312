/*
 * Classifies placements: only Hints is rewarded and every other value counts as interstitial, so a
 * new rewarded placement must be added to the switch.
 */
namespace PrineRex.Ads
{
    public static class IsRewardedExtension
    {
        public static bool IsRewarded(this AdPlacement placement)
        {
            switch (placement)
            {
                //Add all rewarded placements here.
                case AdPlacement.Hints:
                    return true;

                default:
                    return false;
            }
        }

        public static bool IsInterstitial(this AdPlacement placement)
        {
            return !placement.IsRewarded();
        }
    }
}
