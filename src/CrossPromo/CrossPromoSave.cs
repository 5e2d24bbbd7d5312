/*
 * Serializable save record holding the day of year the interstitial last showed and the names of
 * games the player has clicked. SetClicked ignores a name already present, so each name is stored
 * once. Lookups compare names by exact string equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PrineRex.CrossPromo
{
    [Serializable]
    public class CrossPromoSave
    {
        public int showDay;
        [SerializeField] 
        private List<string> clickedGameNames = new List<string>();

        public void SetClicked(string gameName)
        {
            if (IsClicked(gameName))
            {
                return;
            }
            
            clickedGameNames.Add(gameName);
        }

        public bool IsClicked(string gameName)
        {
            return clickedGameNames.Any(g => g == gameName);
        }
    }
}
