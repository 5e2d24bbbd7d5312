/*
 * Int preference that goes to PlayerPrefs on every Value access. A missing key reads as
 * DefaultValue, which is zero unless another value is given.
 */
namespace PrineRex.PlayerPrefs {
    public class IntPP : CustomPP<int>
    {
        public IntPP(string key, int defaultValue = 0) : base(key, defaultValue) { }

        public override int Value
        {
            get { return UnityEngine.PlayerPrefs.GetInt(Key, DefaultValue); }
            set { UnityEngine.PlayerPrefs.SetInt(Key, value); }
        }
    }
}
