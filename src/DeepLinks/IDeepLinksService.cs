using UnityEngine.Events;

namespace PrineRex.DeepLinks
{
    public interface IDeepLinksService
    {
        /// <summary>
        /// Called with the origin carried by each link that arrives.
        /// </summary>
        UnityAction<string> DeeplinkCallback { get; set; }

        void Initialize();
    }
}
