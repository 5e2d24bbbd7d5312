/*
 * String preference backed by PlayerPrefs. Its default is null unless a different default is
 * passed to the constructor.
 */
namespace PrineRex.PlayerPrefs {
    public class StringPP : CustomPP<string>
    {
        public StringPP(string key, string defaultValue = null) : base(key, defaultValue) {}

        public override string Value
        {
            get { return UnityEngine.PlayerPrefs.GetString(Key, DefaultValue); }
            set { UnityEngine.PlayerPrefs.SetString(Key, value); }
        }
    }
}
