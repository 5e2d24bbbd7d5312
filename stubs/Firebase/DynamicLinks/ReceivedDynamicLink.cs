// Stand-in for Firebase's Firebase.DynamicLinks.ReceivedDynamicLink (deep link service; not rebuilt).
using System;

namespace Firebase.DynamicLinks
{
    public class ReceivedDynamicLink
    {
        public Uri Url { get; }

        internal ReceivedDynamicLink(Uri url)
        {
            Url = url;
        }
    }
}
