/*
 * Serializable skin shop entry pairing a skin id with the sprite shown for it.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.Economy
{
    [Serializable]
    public class SkinShopItem
    {
        [UsedImplicitly]
        public string id;

        [UsedImplicitly]
        public Sprite image;
    }
}
