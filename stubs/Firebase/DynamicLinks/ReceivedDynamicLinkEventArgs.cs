// Stand-in for Firebase's Firebase.DynamicLinks.ReceivedDynamicLinkEventArgs (deep link service; not
// rebuilt).
using System;

namespace Firebase.DynamicLinks
{
    public class ReceivedDynamicLinkEventArgs : EventArgs
    {
        public ReceivedDynamicLink ReceivedDynamicLink { get; }

        internal ReceivedDynamicLinkEventArgs(ReceivedDynamicLink link)
        {
            ReceivedDynamicLink = link;
        }
    }
}
