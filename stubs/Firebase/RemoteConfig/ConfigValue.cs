// Stand-in for Firebase's Firebase.RemoteConfig.ConfigValue (remote config server; not rebuilt).
namespace Firebase.RemoteConfig
{
    public struct ConfigValue
    {
        public ValueSource Source { get; }
        public string StringValue { get; }

        internal ConfigValue(ValueSource source, string stringValue)
        {
            Source = source;
            StringValue = stringValue;
        }
    }
}
