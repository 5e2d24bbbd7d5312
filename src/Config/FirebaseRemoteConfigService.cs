/*
 * Polls Firebase Remote Config in an endless coroutine and raises OnChanged whenever a fetched set
 * is activated. TryApplyRemote reads the value stored under a config's ID and passes its string to
 * the config as JSON. Debug builds switch on developer mode and poll every 10 seconds; other
 * builds poll every 300.
 */
using System;
using System.Collections;
using Firebase.Extensions;
using Firebase.RemoteConfig;
using JetBrains.Annotations;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Behaviours;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Config
{
    [UsedImplicitly]
    public class FirebaseRemoteConfigService : IRemoteConfigService
    {
        /// <summary>
        /// The same value serves as the fetch cache expiry and as the wait between fetch attempts.
        /// </summary>
        private float fetchDelay => Debug.isDebugBuild ? 10f : 300f;

        public UnityAction OnChanged { get; set; }

        public void Init()
        {
            if (Debug.isDebugBuild)
            {
                // Developer mode is set before the first fetch below starts.
                ConfigSettings settings = new ConfigSettings { IsDeveloperMode = true };
                FirebaseRemoteConfig.Settings = settings;
            }
            
            CoroutineManager.StartCoroutine(FetchCor());
        }

        public void TryApplyRemote(AbstractConfig config)
        {
            if (config == null || !config.IsRemote)
            {
                return;
            }

            ConfigValue value = FirebaseRemoteConfig.GetValue(config.ConfigID);
            // A StaticValue source means neither a remote nor a default value exists for this key,
            // so the config keeps its local data.
            if (value.Source != ValueSource.StaticValue)
            {
                try
                {
                    config.ApplyJson(value.StringValue);
                }
                catch (ArgumentException e)
                {
                    // Only ArgumentException from ApplyJson is caught and logged. Other exception
                    // types reach the caller.
                    Debug.LogWarning(e.Message);
                }
            }
        }

        private IEnumerator FetchCor()
        {
            while (true)
            {
                // The fetch is not awaited, so a new one starts every fetchDelay seconds whether
                // or not the previous one has finished.
                FirebaseRemoteConfig
                    .FetchAsync(TimeSpan.FromSeconds(fetchDelay))
                    .ContinueWithOnMainThread(OnFetched);
                
                yield return new WaitForSeconds(fetchDelay);
            }
        }

        /// <summary>
        /// Runs on the main thread as a task continuation, whatever the task's outcome.
        /// </summary>
        private void OnFetched(System.Threading.Tasks.Task task)
        {
            Debug.Log("[Config] Remote configs fetched.");
            // OnChanged fires only when ActivateFetched reports that fetched values were
            // activated.
            if (FirebaseRemoteConfig.ActivateFetched())
            {
                OnChanged.Dispatch();
            }
        }
    }
}
