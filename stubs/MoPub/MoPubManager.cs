// Stand-in for the MoPub Unity SDK's MoPubManager, which raises the SDK's callbacks (ad network SDK;
// not rebuilt, written from its callers).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPubManager
{
    public static event Action<string> OnSdkInitializedEvent;
    public static event Action<string> OnInterstitialShownEvent;
    public static event Action<string> OnInterstitialLoadedEvent;
    public static event Action<string> OnInterstitialExpiredEvent;
    public static event Action<string> OnInterstitialDismissedEvent;
    public static event Action<string, string> OnInterstitialFailedEvent;
    public static event Action<string> OnRewardedVideoShownEvent;
    public static event Action<string> OnRewardedVideoLoadedEvent;
    public static event Action<string> OnRewardedVideoExpiredEvent;
    public static event Action<string> OnRewardedVideoClosedEvent;
    public static event Action<string, string> OnRewardedVideoFailedEvent;
    public static event Action<string, string> OnRewardedVideoFailedToPlayEvent;
    public static event Action<string, string, float> OnRewardedVideoReceivedRewardEvent;

    // Callbacks come on later frames, as the SDK's come from the network: each one queued runs on
    // the frame after the one that queued it.
    private static List<Action> pending = new List<Action>();

    static MoPubManager()
    {
        Host.Tick += () =>
        {
            var due = pending;
            pending = new List<Action>();
            foreach (var action in due) action();
        };
    }

    private static void Later(Action action)
    {
        pending.Add(action);
    }

    internal static void SdkInitialized(string adUnitId, Action then)
    {
        Later(() =>
        {
            then();
            OnSdkInitializedEvent?.Invoke(adUnitId);
        });
    }

    internal static void InterstitialLoaded(string adUnitId, bool ok)
    {
        Later(() =>
        {
            if (ok) OnInterstitialLoadedEvent?.Invoke(adUnitId);
            else OnInterstitialFailedEvent?.Invoke(adUnitId, "No plugin loaded for this ad unit");
        });
    }

    internal static void RewardedVideoLoaded(string adUnitId, bool ok)
    {
        Later(() =>
        {
            if (ok) OnRewardedVideoLoadedEvent?.Invoke(adUnitId);
            else OnRewardedVideoFailedEvent?.Invoke(adUnitId, "No plugin loaded for this ad unit");
        });
    }

    /// <summary>
    /// Shown, then on the next frame Dismissed (the player closes the ad).
    /// </summary>
    internal static void InterstitialShow(string adUnitId, bool loaded)
    {
        Later(() =>
        {
            if (!loaded)
            {
                OnInterstitialFailedEvent?.Invoke(adUnitId, "Ad not loaded");
                return;
            }
            OnInterstitialShownEvent?.Invoke(adUnitId);
            Later(() => OnInterstitialDismissedEvent?.Invoke(adUnitId));
        });
    }

    /// <summary>
    /// Shown, then on later frames ReceivedReward (watched to the end) and Closed.
    /// </summary>
    internal static void RewardedVideoShow(string adUnitId, bool loaded)
    {
        Later(() =>
        {
            if (!loaded)
            {
                OnRewardedVideoFailedToPlayEvent?.Invoke(adUnitId, "Ad not loaded");
                return;
            }
            OnRewardedVideoShownEvent?.Invoke(adUnitId);
            Later(() =>
            {
                OnRewardedVideoReceivedRewardEvent?.Invoke(adUnitId, "", 1f);
                Later(() => OnRewardedVideoClosedEvent?.Invoke(adUnitId));
            });
        });
    }
}
