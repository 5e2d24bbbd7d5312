/*
 * Turns the inspector's lowercase network names into MoPub rewarded-network values for SDK
 * initialization and caches the parsed array. Unknown names are dropped, and the getter parses
 * again whenever the cache length differs from the name list.
 */
using System.Linq;
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Ads
{
    [CreateAssetMenu(fileName = "MopubConfig.asset", menuName = "PrineRex/MopubConfig")]
    public class MopubConfig : AbstractConfig
    {
        [SerializeField]
        private string[] rewardedNetworks;

        /// <summary>
        /// The cache is keyed only by length, so edits that keep the list length return the old
        /// parse.
        /// </summary>
        private MoPubBase.RewardedNetwork[] parsedRewardedNetworks;

        public MoPubBase.RewardedNetwork[] RewardedNetworks
        {
            get
            {
                // A new empty array is returned and the cache is left as it was.
                if (rewardedNetworks == null || rewardedNetworks.Length == 0)
                    return new MoPubBase.RewardedNetwork[0];

                // A cache of matching length is returned as is; otherwise a new array is filled
                // below.
                if (parsedRewardedNetworks == null || parsedRewardedNetworks.Length != rewardedNetworks.Length)
                    parsedRewardedNetworks = new MoPubBase.RewardedNetwork[rewardedNetworks.Length];
                else
                    return parsedRewardedNetworks;

                for (int i = 0; i < rewardedNetworks.Length; ++i)
                {
                    // Exact, case-sensitive match: "AdMob" falls to default and is dropped.
                    switch (rewardedNetworks[i])
                    {
                        case "adcolony":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.AdColony;
                            break;
                        case "admob":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.AdMob;
                            break;
                        case "applovin":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.AppLovin;
                            break;
                        case "chartboost":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.Chartboost;
                            break;
                        case "facebook":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.Facebook;
                            break;
                        case "ironsource":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.IronSource;
                            break;
                        case "onebyaol":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.OnebyAOL;
                            break;
                        case "tapjoy":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.Tapjoy;
                            break;
                        case "unity":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.Unity;
                            break;
                        case "vungle":
                            parsedRewardedNetworks[i] = MoPubBase.RewardedNetwork.Vungle;
                            break;
                        default:
                            parsedRewardedNetworks[i] = null;
                            break;
                    }
                }

                // Example: ["admob", "foo", "vungle"] parses to [AdMob, null, Vungle] and filters
                // to two entries; 2 differs from 3, so the next read parses again.
                parsedRewardedNetworks = parsedRewardedNetworks.Where(x => x != null).ToArray();

                return parsedRewardedNetworks;
            }
        }
    }
}
