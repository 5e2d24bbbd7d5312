// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductDefinition (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id { get; }

        internal ProductDefinition(string id)
        {
            this.id = id;
        }
    }
}
