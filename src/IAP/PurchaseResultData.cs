/*
 * Immutable result of a purchase attempt, pairing the product ID with a success or failure status.
 */
namespace PrineRex.IAP
{
    public class PurchaseResultData
    {
        public readonly string productID;
        public readonly PurchaseStatus status;

        public PurchaseResultData(string productID, PurchaseStatus status)
        {
            this.productID = productID;
            this.status = status;
        }
    }
}
