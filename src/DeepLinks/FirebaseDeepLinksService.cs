/*
 * Listens for Firebase dynamic links and reports each link's origin query value through
 * DeeplinkCallback. Initialize subscribes to the static received event and logs, rather than
 * rethrows, any exception. The finalizer unsubscribes the same way.
 */
using System;
using Firebase.DynamicLinks;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Parse;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.DeepLinks
{
    public class FirebaseDeepLinksService : IDeepLinksService
    {
        public void Initialize()
        {
            try
            {
                DynamicLinks.DynamicLinkReceived += OnDeepLinkCallback;
            }
            catch (Exception e)
            {
                Debug.LogError($"[FirebaseDeepLinksService] An exception has occured: {e.Message}");
            }
        }

        ~FirebaseDeepLinksService()
        {
            try
            {
                DynamicLinks.DynamicLinkReceived -= OnDeepLinkCallback;
            }
            catch (Exception e)
            {
                Debug.LogError($"[FirebaseDeepLinksService] An exception has occured: {e.Message}");
            }
        }

        private void OnDeepLinkCallback(object sender, EventArgs args)
        {
            // The query part of the link URL, not the full URL, is passed to GetQueryValue.
            var eArgs = args as ReceivedDynamicLinkEventArgs;
            var origin = URLUtils.GetQueryValue(eArgs.ReceivedDynamicLink.Url.Query, "origin");
            DeeplinkCallback.Dispatch(origin);
        }

        public UnityAction<string> DeeplinkCallback { get; set; }
    }
}
