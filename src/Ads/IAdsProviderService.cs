/*
 * Ad provider contract: initialise, check readiness per placement, show an ad, and report each
 * result through OnAdComplete.
 */
using UnityEngine.Events;

namespace PrineRex.Ads
{
    public interface IAdsProviderService
    {
        UnityAction<AdResultData> OnAdComplete { get; set; }

        string ProviderID { get; }

        void Init();

        bool IsAdReady(AdPlacement placement);

        bool TryShowAd(AdPlacement placement);
    }
}
