// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductType (the store is not rebuilt; written from its callers).
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
    }
}
