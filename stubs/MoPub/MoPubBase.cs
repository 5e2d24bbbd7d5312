// Stand-in for the MoPub Unity SDK's MoPubBase (ad network SDK; not rebuilt, written from its callers).
public class MoPubBase
{
    /// <summary>
    /// A mediated rewarded-video network the SDK is asked to initialize.
    /// </summary>
    public class RewardedNetwork
    {
        public static readonly RewardedNetwork AdColony = new RewardedNetwork("AdColony");
        public static readonly RewardedNetwork AdMob = new RewardedNetwork("AdMob");
        public static readonly RewardedNetwork AppLovin = new RewardedNetwork("AppLovin");
        public static readonly RewardedNetwork Chartboost = new RewardedNetwork("Chartboost");
        public static readonly RewardedNetwork Facebook = new RewardedNetwork("Facebook");
        public static readonly RewardedNetwork IronSource = new RewardedNetwork("IronSource");
        public static readonly RewardedNetwork OnebyAOL = new RewardedNetwork("OnebyAOL");
        public static readonly RewardedNetwork Tapjoy = new RewardedNetwork("Tapjoy");
        public static readonly RewardedNetwork Unity = new RewardedNetwork("Unity");
        public static readonly RewardedNetwork Vungle = new RewardedNetwork("Vungle");

        private readonly string name;

        private RewardedNetwork(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class SdkConfiguration
    {
        public string AdUnitId;
        public RewardedNetwork[] NetworksToInit;
    }
}
