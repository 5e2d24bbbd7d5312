/*
 * Base for typed PlayerPrefs entries with a fixed key and default. Subclasses read and write
 * storage on every Value access, and the implicit conversion lets an entry be used directly as its
 * value.
 */
namespace PrineRex.PlayerPrefs {
    public abstract class CustomPP<T> {
        public readonly string Key;
        public readonly T DefaultValue;

        public abstract T Value { get; set; }

        protected CustomPP(string key, T defaultValue = default(T)) {
            Key = key;
            DefaultValue = defaultValue;
        }

        public static implicit operator T(CustomPP<T> pref) {
            return pref.Value;
        }
    }
}
