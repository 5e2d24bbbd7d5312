// Stand-in for Firebase's Firebase.RemoteConfig.ConfigSettings (remote config server; not rebuilt).
namespace Firebase.RemoteConfig
{
    public class ConfigSettings
    {
        public bool IsDeveloperMode { private get; set; }
    }
}
