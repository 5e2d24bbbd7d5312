/*
 * Outcomes an ad result can report: finished, skipped or failed.
 */
namespace PrineRex.Ads
{
    public enum AdResult
    {
        Finished,
        Skipped,
        Failed
    }
}
