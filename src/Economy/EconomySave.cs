/*
 * Serialized economy state: the hint count, the list of unlocked skin ids and the active skin id,
 * which starts at the default skin.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrineRex.Economy
{
    [Serializable]
    public class EconomySave
    {
        public int hints;
    
        [SerializeField]
        private List<string> skinItems = new List<string>();

        public string activeSkin = SkinID.DEFAULT;

        public bool IsSkinUnlocked(string itemID)
        {
            foreach (var skinItemID in skinItems)
            {
                if (skinItemID == itemID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds an id only if it is absent, so the list holds no duplicates; returns false for an
        /// id already present.
        /// </summary>
        public bool UnlockSkin(string itemID)
        {
            if (IsSkinUnlocked(itemID))
            {
                return false;
            }
            skinItems.Add(itemID);
            return true;
        }
    }
}
