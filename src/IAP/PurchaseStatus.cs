/*
 * Result of a purchase attempt: success or failure.
 */
namespace PrineRex.IAP
{
    public enum PurchaseStatus
    {
        Success,
        Failure
    }
}
