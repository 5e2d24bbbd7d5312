/*
 * Asset that lists purchasable products in three groups: hints, skins and no-ads. A lookup by
 * product id searches one group or the merged Products list, returning the first match or null.
 * Products is built once on first use from the three lists, in that order, and then reused.
 */
using System.Collections.Generic;
using System.Linq;
using PrineRex.Config;
using UnityEngine;
using UnityEngine.Serialization;

namespace PrineRex.IAP
{
    [CreateAssetMenu(fileName = "IAPConfig", menuName = "PrineRex/IAPConfig")]
    public class IAPConfig : AbstractConfig
    {
        [FormerlySerializedAs("products")]
        [SerializeField] private List<ProductData> hints;
        
        [FormerlySerializedAs("products")]
        [SerializeField] private List<ProductData> skins;

        [FormerlySerializedAs("products")]
        [SerializeField] private List<ProductData> noAds;

        private List<ProductData> allProducts;

        public ProductData GetProduct(string productID)
        {
            return GetProduct(Products, productID);
        }

        public ProductData GetHintsProduct(string productID)
        {
            return GetProduct(hints, productID);
        }
        
        public ProductData GetSkinProduct(string productID)
        {
            return GetProduct(skins, productID);
        }
        
        public ProductData GetNoAdsProduct(string productID)
        {
            return GetProduct(noAds, productID);
        }

        private static ProductData GetProduct(List<ProductData> list, string productID)
        {
            // The ids are compared with exact, case-sensitive string equality. With duplicate ids
            // the earliest entry wins, so in Products a hint entry comes before a skin entry with
            // the same id.
            return list.FirstOrDefault(data => data.id == productID);
        }

        public List<ProductData> Products
        {
            get
            {
                if (allProducts == null)
                {
                    allProducts = new List<ProductData>();
                    allProducts.AddRange(hints);
                    allProducts.AddRange(skins);
                    allProducts.AddRange(noAds);
                }

                return allProducts;
            }
        }

        /// <summary>
        /// Returns the serialized list itself, not a copy.
        /// </summary>
        public List<ProductData> NoAdsProducts
        {
            get { return noAds; }
        }
    }
}
