// Stand-in for the MoPub Unity SDK's MoPubAndroid (ad network SDK; not rebuilt, written from its
// callers). No ads are fetched: every request for a unit whose plugins were loaded fills, and every
// shown ad is watched to its end.
using System.Collections.Generic;
using UnityEngine;

public static class MoPubAndroid
{
    private static readonly HashSet<string> interstitialUnits = new HashSet<string>();
    private static readonly HashSet<string> rewardedUnits = new HashSet<string>();
    private static readonly HashSet<string> loaded = new HashSet<string>();

    public static bool IsSdkInitialized { get; private set; }

    public static void InitializeSdk(MoPubBase.SdkConfiguration config)
    {
        Debug.Log($"[MoPub] Initializing SDK for {config.AdUnitId}, networks: {string.Join(", ", (object[])config.NetworksToInit)}");
        MoPubManager.SdkInitialized(config.AdUnitId, () => IsSdkInitialized = true);
    }

    public static void LoadInterstitialPluginsForAdUnits(string[] adUnitIds)
    {
        interstitialUnits.UnionWith(adUnitIds);
    }

    public static void LoadRewardedVideoPluginsForAdUnits(string[] adUnitIds)
    {
        rewardedUnits.UnionWith(adUnitIds);
    }

    public static void RequestInterstitialAd(string adUnitId)
    {
        var ok = interstitialUnits.Contains(adUnitId);
        if (ok) loaded.Add(adUnitId);
        MoPubManager.InterstitialLoaded(adUnitId, ok);
    }

    public static void RequestRewardedVideo(string adUnitId)
    {
        var ok = rewardedUnits.Contains(adUnitId);
        if (ok) loaded.Add(adUnitId);
        MoPubManager.RewardedVideoLoaded(adUnitId, ok);
    }

    public static void ShowInterstitialAd(string adUnitId)
    {
        Debug.Log($"[MoPub] Showing interstitial {adUnitId}");
        MoPubManager.InterstitialShow(adUnitId, loaded.Remove(adUnitId));
    }

    public static void ShowRewardedVideo(string adUnitId)
    {
        Debug.Log($"[MoPub] Showing rewarded video {adUnitId}");
        MoPubManager.RewardedVideoShow(adUnitId, loaded.Remove(adUnitId));
    }
}
