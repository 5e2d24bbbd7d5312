/*
 * Lists the three ad placement values used to tag ads: level, hints and focus.
 */
namespace PrineRex.Ads
{
    public enum AdPlacement
    {
        Level,
        Hints,
        Focus
    }
}
