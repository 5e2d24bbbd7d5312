// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductMetadata (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        /// <summary>
        /// Empty: no store answers here, so no price is known.
        /// </summary>
        public string localizedPriceString { get; } = string.Empty;
    }
}
