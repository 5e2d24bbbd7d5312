// Stand-in for the Facebook SDK's Facebook.Unity.FB (deep link service; not rebuilt). Init completes
// on the next frame; the deferred app link is the setting FACEBOOK_DEFERRED_LINK (none when unset).
using System;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete)
        {
            Host.RunOnMainThread(() =>
            {
                IsInitialized = true;
                Debug.Log("[Facebook] initialized");
                onInitComplete();
            });
        }

        public static void ActivateApp()
        {
            Debug.Log("[Facebook] app activated");
        }

        public static class Mobile
        {
            public static void FetchDeferredAppLinkData(Action<IAppLinkResult> callback)
            {
                var url = Environment.GetEnvironmentVariable("FACEBOOK_DEFERRED_LINK");
                Host.RunOnMainThread(() => callback(new AppLinkResult(string.IsNullOrEmpty(url) ? null : url)));
            }
        }
    }
}
