// Stand-in for Unity IAP's UnityEngine.Purchasing.Product (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }

        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
        }
    }
}
