/*
 * Bool preference stored in PlayerPrefs as an int: true writes 1, false writes 0, and any stored
 * value above zero reads as true.
 */
using UnityEngine;

namespace PrineRex.PlayerPrefs {
    public class BoolPP : CustomPP<bool>
    {
        public BoolPP(string key, bool defaultValue = false) : base(key, defaultValue) { }

        public override bool Value
        {
            // A missing key falls back to DefaultValue.
            get { return UnityEngine.PlayerPrefs.GetInt(Key, DefaultValue ? 1 : 0) > 0; }
            set { UnityEngine.PlayerPrefs.SetInt(Key, value ? 1 : 0); }
        }
    }
}
