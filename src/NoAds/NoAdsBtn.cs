/*
 * Extends TapButton with one public field holding a NoAdsSource value.
 */
using PrineRex.Analytics;
using PrineRex.Strange;

namespace PrineRex.NoAds
{
    public class NoAdsBtn : TapButton
    {
        public NoAdsSource source;
    }
}
