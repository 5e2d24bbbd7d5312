/*
 * Collects deep link services, forwards every origin they report through DeepLinkCalledSignal, and
 * persists the first reported origin as the install origin. Services must be added before
 * Initialize, which starts each one plus a coroutine. After ten seconds the coroutine stores
 * "default" if nothing is saved yet, then dispatches the saved origin through
 * DeepLinkInitializedSignal.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using PrineRex.PlayerPrefs;
using PrineRex.Utils.Behaviours;
using UnityEngine;

namespace PrineRex.DeepLinks
{
    [UsedImplicitly]
    public class DeepLinksModel
    {
        [Inject]
        private DeepLinkInitializedSignal deepLinkInitialized = null;

        [Inject]
        private DeepLinkCalledSignal deepLinkCalled = null;

        private readonly List<IDeepLinksService> services;

        private const float WAIT_TIME_SEC = 10.0f;
        private const string DEFAULT_INSTALL_ORIGIN = "default";

        // If not other attribution found by WAIT_TIME_SEC the install origin will be set to "default"
        private readonly StringPP installOrigin = new StringPP("DeepLinks.InstallOrigin");

        public DeepLinksModel()
        {
            services = new List<IDeepLinksService>();
        }

        public void Initialize()
        {
            foreach (var service in services)
            {
                service.Initialize();
            }
            CoroutineManager.StartCoroutine(WaitAndSetInstallOrigin());
        }

        public void AddService(IDeepLinksService service)
        {
            // The handler is attached before Initialize starts the service, so a callback raised
            // while the service starts still reaches the model.
            service.DeeplinkCallback += OnDeeplinkCallback;
            services.Add(service);
        }

        private void OnDeeplinkCallback(string origin)
        {
            // Every callback is dispatched, including ones that arrive after an origin is already
            // stored.
            deepLinkCalled.Dispatch(origin);
            TrySaveInstallOrigin(origin);
        }

        private void TrySaveInstallOrigin(string origin)
        {
            // Only the first origin is kept across sessions. Once the stored value is non-empty,
            // later origins, including the default, leave it unchanged.
            if (string.IsNullOrEmpty(installOrigin))
            {
                installOrigin.Value = origin;
            }
        }

        private IEnumerator WaitAndSetInstallOrigin()
        {
            yield return new WaitForSeconds(WAIT_TIME_SEC);
            TrySaveInstallOrigin(DEFAULT_INSTALL_ORIGIN);
            // This is dispatched once after the wait, even if a real origin arrived earlier, and
            // carries whichever origin was stored first.
            deepLinkInitialized.Dispatch(installOrigin);
        }

        /// <summary>
        /// The finalizer detaches the model's handler from each registered service.
        /// </summary>
        ~DeepLinksModel()
        {
            foreach (var service in services)
            {
                service.DeeplinkCallback -= OnDeeplinkCallback;
            }
        }
    }
}
