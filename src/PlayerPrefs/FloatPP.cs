/*
 * Float preference that reads and writes PlayerPrefs on every access and returns DefaultValue when
 * the key is missing.
 */
namespace PrineRex.PlayerPrefs {
    public class FloatPP : CustomPP<float>
    {
        public FloatPP(string key, float defaultValue = 0) : base(key, defaultValue) { }

        public override float Value
        {
            get { return UnityEngine.PlayerPrefs.GetFloat(Key, DefaultValue); }
            set { UnityEngine.PlayerPrefs.SetFloat(Key, value); }
        }
    }
}
