// Stand-in for Firebase's Firebase.RemoteConfig.ValueSource (remote config server; not rebuilt).
namespace Firebase.RemoteConfig
{
    public enum ValueSource
    {
        StaticValue,
        RemoteValue,
    }
}
