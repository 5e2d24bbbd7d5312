using System;
using UnityEngine;

namespace PrineRex.Ads
{
    [Serializable]
    public class AdPlacementData
    {
        [SerializeField] private AdPlacement placement;
        [SerializeField] private string androidID;
        [SerializeField] private string iOSID;

        public AdPlacement Placement
        {
            get { return placement; }
        }

        public string ID
        {
            get
            {
                // The platform's ID; this is the key used for status tracking and SDK calls.
#if UNITY_IOS
                return iOSID;
#else
                return androidID;
#endif
            }
        }
    }
}
