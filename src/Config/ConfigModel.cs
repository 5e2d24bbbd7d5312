/*
 * Loads every config asset from Resources, applies remote values to those marked remote, and
 * serves them by exact runtime type. Init must run first, because it subscribes to remote changes
 * and builds the type map; GetConfig before that reads a null map. When the remote service reports
 * a change, the loaded assets are reapplied one per frame and ConfigChangedSignal is dispatched at
 * the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using PrineRex.Utils.Behaviours;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PrineRex.Config
{
    [UsedImplicitly]
    public class ConfigModel
    {
        [Inject] private IRemoteConfigService remoteConfigService { get; set; }
        [Inject] private ConfigChangedSignal configChanged { get; set; }

        private AbstractConfig[] configs;
        private Dictionary<Type, AbstractConfig> configMap;

        public void Init()
        {
            remoteConfigService.OnChanged += OnRemoteChanged;
            remoteConfigService.Init();

            // An empty path loads every AbstractConfig found in all Resources folders.
            BuildConfigMap(Resources.LoadAll<AbstractConfig>(string.Empty));
            configChanged.Dispatch();
        }

        /// <summary>
        /// Lookup is by exact type, so asking for a base type does not find a derived config. A
        /// missing type logs an error and returns null.
        /// </summary>
        public T GetConfig<T>() where T : AbstractConfig
        {
            Type type = typeof(T);
            if (!configMap.ContainsKey(type))
            {
                Debug.LogErrorFormat("Config of type: {0} not found.", type.Name);
                return null;
            }

            return configMap[type] as T;
        }

        public List<AbstractConfig> GetAllConfigs()
        {
            return new List<AbstractConfig>(configMap.Values);
        }
        
        private void BuildConfigMap(AbstractConfig[] configs)
        {
            this.configs = configs;
            configMap = new Dictionary<Type, AbstractConfig>();
            
            foreach (AbstractConfig config in configs)
            {
                Type type = config.GetType();

                if (config.IsRemote)
                {
                    // Remote values are applied to every remote asset, including duplicates that
                    // the check below leaves out of the map.
                    remoteConfigService.TryApplyRemote(config);
                }

                // For duplicate types the first asset wins unless it is a placeholder. For
                // example, assets [A placeholder, B, C] of one type leave B in the map, provided B
                // is not a placeholder.
                if (!configMap.ContainsKey(type) || configMap[type].IsPlaceholder)
                {
                    configMap[type] = config;
                }
            }
        }

        private void OnRemoteChanged()
        {
            CoroutineManager.StartCoroutine(TryApplyRemoteCor());
        }

        /// <summary>
        /// This walks the full loaded array rather than the map, and applies one config per frame.
        /// Listeners receive ConfigChangedSignal only after all configs have been applied.
        /// </summary>
        private IEnumerator TryApplyRemoteCor()
        {
            foreach (AbstractConfig config in configs)
            {
                remoteConfigService.TryApplyRemote(config);
                yield return new WaitForEndOfFrame();
            }
            
            configChanged.Dispatch();
        }
    }
}
