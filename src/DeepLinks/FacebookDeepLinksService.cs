/*
 * Reads the origin of a deferred Facebook app link. It initializes the Facebook SDK if needed,
 * then activates the app, fetches deferred link data and passes the URL's origin query value to
 * DeeplinkCallback. Both the direct path and the init callback lead to Activate, so links are
 * fetched only once the SDK reports itself initialized.
 */
using Facebook.Unity;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Parse;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.DeepLinks
{
    public class FacebookDeepLinksService : IDeepLinksService
    {
        public UnityAction<string> DeeplinkCallback { get; set; }
        
        public void Initialize()
        {
            if (!FB.IsInitialized)
            {
                Debug.Log ("[FacebookDeepLinksService] Facebook not initialized - proceeding with initialization" );
                FB.Init(OnInitCompleted);
            }
            else
            {
                Debug.Log ("[FacebookDeepLinksService] Facebook service already initialized - proceeding with app activation" );
                Activate();
            }
        }

        private void OnInitCompleted()
        {
            // FB.Init can complete without the SDK being initialized; in that case the error is
            // logged and no link is fetched.
            if (FB.IsInitialized)
            {
                Debug.Log ("[FacebookDeepLinksService] Facebook service initialization completed - proceeding with app activation" );
                Activate();
            }
            else
            {
                Debug.LogError("[FacebookDeepLinksService] Failed to initialize facebook service");
            }
        }

        private void Activate()
        {
            FB.ActivateApp();
            FB.Mobile.FetchDeferredAppLinkData(OnDeepLinkCallback);
        }

        private void OnDeepLinkCallback(IAppLinkResult result)
        {
            // Contains is a substring test on the whole URL. A null result or URL, or one without
            // that text, raises no callback.
            if (result != null && result.TargetUrl != null && result.TargetUrl.Contains("origin"))
            {
                // For example, a target URL ending in ?origin=promo yields "promo".
                var origin = URLUtils.GetQueryValue(result.TargetUrl, "origin");
                DeeplinkCallback.Dispatch(origin);
            }
        }
    }
}
