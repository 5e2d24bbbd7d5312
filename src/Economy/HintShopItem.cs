/*
 * Serializable hint shop entry: an id, the number of hints added when it is consumed, and a
 * promoted flag.
 */
using System;
using JetBrains.Annotations;

namespace PrineRex.Economy
{
    [Serializable]
    public class HintShopItem 
    {
        [UsedImplicitly]
        public string id = null;

        [UsedImplicitly]
        public int count = 0;
        
        [UsedImplicitly]
        public bool isPromoted = false;
    }
}
