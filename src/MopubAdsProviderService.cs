/*
 * Drives MoPub interstitial and rewarded ads behind IAdsProviderService. Init starts the SDK and
 * loads network plugins for every configured unit ID; when the SDK reports it is initialized, the
 * service subscribes to SDK events and requests each unit. Each unit ID keeps a status that
 * callbacks move from Unloaded to Ready to Showing and back, requesting a new ad at once after
 * expiry or closing and ten seconds after a load failure. Finished, Skipped or Failed results go
 * out through OnAdComplete.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using PrineRex.Ads;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

[UsedImplicitly]
public class MopubAdsProviderService : IAdsProviderService
{
    /// <summary>
    /// Per unit ID: Unloaded until a load succeeds and again after each ad ends or fails, Ready
    /// once the SDK loads an ad, Showing once it is on screen.
    /// </summary>
    private enum PlacementState
    {
        Unloaded,
        Ready,
        Showing,
    }

    [Inject] private AdsProviderConfig providerConfig;
    [Inject] private MopubConfig mopubConfig;

    /// <summary>
    /// Keyed by the platform's unit ID; stays null until the SDK reports initialization, so status
    /// lookups before then throw.
    /// </summary>
    private Dictionary<string, PlacementState> placementStatus;

    public UnityAction<AdResultData> OnAdComplete { get; set; }

    public void Init()
    {
        // Subscribed before InitializeSdk so the initialization callback has a handler when it
        // arrives.
        MoPubManager.OnSdkInitializedEvent += OnSdkInitialized;

        //Init sdk
        var adConfig = new MoPubBase.SdkConfiguration
        {
            AdUnitId = providerConfig.AppID,
            NetworksToInit = mopubConfig.RewardedNetworks,
        };

        MoPubAndroid.InitializeSdk(adConfig);

        // Unit IDs are split by placement type to load the matching plugins; the same split picks
        // the request call in RequestAd.
        var interstitials = providerConfig.Placements
                                           .Where(x => x.Placement.IsInterstitial())
                                           .ToArray()
                                           .Select(x => x.ID)
                                           .ToArray();
        var rewarded = providerConfig.Placements
                                     .Where(x => x.Placement.IsRewarded())
                                     .ToArray()
                                     .Select(x => x.ID)
                                     .ToArray();

        MoPubAndroid.LoadInterstitialPluginsForAdUnits(interstitials);
        MoPubAndroid.LoadRewardedVideoPluginsForAdUnits(rewarded);
    }

    private void OnSdkInitialized(string adUnitId)
    {
        // Handlers are attached before InitializePlacements requests ads, so load callbacks for
        // those requests are not missed.
        HandleCallbacks();
        InitializePlacements();
    }

    private void HandleCallbacks()
    {
        MoPubManager.OnInterstitialShownEvent += OnInterstitialShown;
        MoPubManager.OnInterstitialLoadedEvent += OnInterstitialLoaded;
        MoPubManager.OnInterstitialExpiredEvent += OnInterstitialExpired;
        MoPubManager.OnInterstitialFailedEvent += OnInterstitialFailed;
        MoPubManager.OnInterstitialDismissedEvent += OnInterstitialDismissed;

        MoPubManager.OnRewardedVideoShownEvent += OnRewardedVideoShown;
        MoPubManager.OnRewardedVideoLoadedEvent += OnRewardedVideoLoaded;
        MoPubManager.OnRewardedVideoFailedEvent += OnRewardedVideoFailed;
        MoPubManager.OnRewardedVideoFailedToPlayEvent += OnRewardedVideoFailedToPlay;
        MoPubManager.OnRewardedVideoExpiredEvent += OnRewardedVideoExpired;
        MoPubManager.OnRewardedVideoClosedEvent += OnRewardedVideoClosed;
        MoPubManager.OnRewardedVideoReceivedRewardEvent += OnRewardedVideoReceivedReward;
    }

    private void RequestAd(string adUnitId)
    {
        // Converts the unit ID to its placement and back to its config entry, both by first match,
        // only to choose the request call.
        var placement = GetPlacementByID(adUnitId);
        var data = GetPlacementData(placement);
        if (data.Placement.IsInterstitial())
        {
            Debug.Log($"[MopubAdsProviderService] Requesting interstitial from placement: {data.Placement}");
            MoPubAndroid.RequestInterstitialAd(adUnitId);
        }
        else
        {
            Debug.Log($"[MopubAdsProviderService] Requesting rewarded video from placement: {data.Placement}");
            MoPubAndroid.RequestRewardedVideo(adUnitId);
        }
    }

    private IEnumerator WaitAndRequestAd(string adUnitId)
    {
        // WaitForSeconds uses scaled time, so the retry waits ten game seconds.
        yield return new WaitForSeconds(10);
        RequestAd(adUnitId);
    }

    #region Callbacks

    private void OnInterstitialShown(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnInterstitialShown");
        SetPlacementStatus(adUnitId, PlacementState.Showing);
    }

    private void OnInterstitialLoaded(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnInterstitialLoaded");

        SetPlacementStatus(adUnitId, PlacementState.Ready);
    }

    private void OnInterstitialExpired(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnInterstitialExpired");
        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        // Expired ads are requested again at once, unlike failures, which wait ten seconds.
        RequestAd(adUnitId);
    }

    private void OnInterstitialFailed(string adUnitId, string message)
    {
        Debug.Log($"[MopubAdsProviderService] OnInterstitialFailed: {message}");
        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        CoroutineManager.StartCoroutine(WaitAndRequestAd(adUnitId));
    }

    private void OnInterstitialDismissed(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnInterstitialDismissed");
        // Interstitials always report Finished on dismissal; there is no skipped result for them.
        OnAdComplete.Dispatch(new AdResultData(GetPlacementByID(adUnitId), AdResult.Finished, ProviderID));

        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        RequestAd(adUnitId);
    }

    private void OnRewardedVideoShown(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoShown");
        SetPlacementStatus(adUnitId, PlacementState.Showing);
    }

    private void OnRewardedVideoLoaded(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoLoaded");

        SetPlacementStatus(adUnitId, PlacementState.Ready);
    }

    private void OnRewardedVideoFailed(string adUnitId, string message)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoFailed: {message}");
        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        CoroutineManager.StartCoroutine(WaitAndRequestAd(adUnitId));
    }

    private void OnRewardedVideoReceivedReward(string adUnitID, string message, float reward)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoReceivedReward: {message} Reward: {reward}");
        // Finished is dispatched here and the status leaves Showing, so a close callback after
        // this does not also report Skipped.
        OnAdComplete.Dispatch(new AdResultData(GetPlacementByID(adUnitID), AdResult.Finished, ProviderID));

        // No new request here; OnRewardedVideoClosed requests the next video.
        SetPlacementStatus(adUnitID, PlacementState.Unloaded);
    }

    private void OnRewardedVideoFailedToPlay(string adUnitId, string message)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoFailedToPlay: {message}");
        // A failure to play counts as a Failed result, and the unit is requested again at once.
        OnAdComplete.Dispatch(new AdResultData(GetPlacementByID(adUnitId), AdResult.Failed, ProviderID));

        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        RequestAd(adUnitId);
    }

    private void OnRewardedVideoClosed(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoClosed");
        // Skipped is reported only while the status is still Showing, meaning the video was shown
        // and no reward callback came before the close. Example: shown sets Showing, reward sends
        // Finished and sets Unloaded, close sends nothing; shown then closed sends Skipped.
        if (GetPlacementStatus(GetPlacementByID(adUnitId)) == PlacementState.Showing)
            OnAdComplete.Dispatch(new AdResultData(GetPlacementByID(adUnitId), AdResult.Skipped, ProviderID));
        SetPlacementStatus(adUnitId, PlacementState.Unloaded);
        RequestAd(adUnitId);
    }

    private void OnRewardedVideoExpired(string adUnitId)
    {
        Debug.Log($"[MopubAdsProviderService] OnRewardedVideoExpired");
        SetPlacementStatus(adUnitId, PlacementState.Unloaded);

        RequestAd(adUnitId);
    }

    #endregion

    private void InitializePlacements()
    {
        // Rebuilt from scratch; a unit ID listed twice keeps one entry but is requested once per
        // listing.
        placementStatus = new Dictionary<string, PlacementState>();
        foreach (var placementData in providerConfig.Placements)
        {
            placementStatus[placementData.ID] = PlacementState.Unloaded;

            RequestAd(placementData.ID);
        }
    }

    private AdPlacement GetPlacementByID(string placementID)
    {
        // Returns the first placement whose unit ID matches; every callback uses it to name the
        // placement it reports.
        return providerConfig.GetAdPlacementData(placementID).Placement;
    }

    private AdPlacementData GetPlacementData(AdPlacement placement)
    {
        return providerConfig.GetAdPlacementData(placement);
    }

    private PlacementState GetPlacementStatus(AdPlacement placement)
    {
        // A configured placement whose unit ID never entered the table raises
        // KeyNotFoundException.
        return placementStatus[GetPlacementData(placement).ID];
    }

    private void SetPlacementStatus(string placementID, PlacementState status)
    {
        // The indexer adds unknown IDs instead of throwing, so any unit ID the SDK reports gets an
        // entry.
        placementStatus[placementID] = status;
    }

    public bool IsAdReady(AdPlacement placement)
    {
        // IsSdkInitialized is checked first; && skips the status lookup while the SDK reports it
        // is not initialized.
        return
            MoPubAndroid.IsSdkInitialized &&
            GetPlacementStatus(placement) == PlacementState.Ready;
    }

    public bool TryShowAd(AdPlacement placement)
    {
        if (!IsAdReady(placement))
            return false;

        // Returns true once the show call is made; the status stays Ready until the shown callback
        // sets Showing.
        if (placement.IsInterstitial())
            MoPubAndroid.ShowInterstitialAd(GetPlacementData(placement).ID);
        else
            MoPubAndroid.ShowRewardedVideo(GetPlacementData(placement).ID);

        return true;
    }

    public string ProviderID
    {
        get { return "mopub"; }
    }
}
