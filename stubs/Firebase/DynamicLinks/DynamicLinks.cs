// Stand-in for Firebase's Firebase.DynamicLinks.DynamicLinks (deep link service; not rebuilt): a link
// arrives when the host passes one on.
using System;
using UnityEngine;

namespace Firebase.DynamicLinks
{
    public static class DynamicLinks
    {
        public static event EventHandler<ReceivedDynamicLinkEventArgs> DynamicLinkReceived;

        /// <summary>
        /// Host-side: not in Firebase. The app is opened through this link; an invalid URL throws
        /// UriFormatException.
        /// </summary>
        public static void ReceiveLink(string url)
        {
            var link = new ReceivedDynamicLink(new Uri(url));
            Debug.Log($"[DynamicLinks] link received: {url}");
            DynamicLinkReceived?.Invoke(null, new ReceivedDynamicLinkEventArgs(link));
        }
    }
}
