/*
 * Provider that reports every placement ready and finishes each shown ad without an SDK, logging
 * instead.
 */
using JetBrains.Annotations;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Ads
{
    [UsedImplicitly]
    public class NullAdsProviderService : IAdsProviderService
    {
        public UnityAction<AdResultData> OnAdComplete { get; set; }

        public void Init()
        {
        }

        public bool IsAdReady(AdPlacement placement)
        {
            // Always true, so with this provider AdsModel.CanShow depends only on its interstitial
            // limits.
            return true;
        }

        public bool TryShowAd(AdPlacement placement)
        {
            // Completion is deferred to end of frame, so callers get true back before OnAdComplete
            // fires.
            CoroutineManager.StartCoroutine(DispatchOnComplete(placement));

            Debug.LogFormat("[Ads] Fake ad shown. Placement: {0}.", placement);
            return true;
        }

        private System.Collections.IEnumerator DispatchOnComplete(AdPlacement placement)
        {
            yield return new WaitForEndOfFrame();
            OnAdComplete.Dispatch(new AdResultData(placement, AdResult.Finished, ProviderID));
        }

        public string ProviderID
        {
            get { return "null"; }
        }
    }
}
