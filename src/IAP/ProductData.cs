/*
 * Serializable description of one store product, its fallback price text and consumability.
 */
using System;

namespace PrineRex.IAP
{
    [Serializable]
    public class ProductData
    {
        public string id;
        public string localizationKey;
        public string defaultPriceString;
        public bool consumable;
    }
}
