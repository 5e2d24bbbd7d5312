// Stand-in for Firebase's Firebase.RemoteConfig.FirebaseRemoteConfig (remote config server; not
// rebuilt). The server's values are the JSON file named by the setting REMOTE_CONFIG_FILE: an object
// whose keys are config ids and whose values are JSON text (a string, or an object taken as its text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Firebase.RemoteConfig
{
    public static class FirebaseRemoteConfig
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> fetched = new Dictionary<string, string>();
        private static Dictionary<string, string> active = new Dictionary<string, string>();

        public static ConfigSettings Settings { private get; set; } = new ConfigSettings();

        /// <summary>
        /// A key with no active value is a static value (empty).
        /// </summary>
        public static ConfigValue GetValue(string key)
        {
            lock (sync)
            {
                return active.TryGetValue(key, out var value)
                    ? new ConfigValue(ValueSource.RemoteValue, value)
                    : new ConfigValue(ValueSource.StaticValue, string.Empty);
            }
        }

        /// <summary>
        /// Reads the file on a pool thread; with no setting the server has no values. A missing or
        /// malformed file faults the task.
        /// </summary>
        public static Task FetchAsync(TimeSpan cacheExpiration)
        {
            return Task.Run(() =>
            {
                var path = Environment.GetEnvironmentVariable("REMOTE_CONFIG_FILE");
                var values = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(path))
                {
                    foreach (var property in JObject.Parse(File.ReadAllText(path)).Properties())
                    {
                        values[property.Name] = property.Value.Type == JTokenType.String
                            ? (string)property.Value
                            : property.Value.ToString(Formatting.None);
                    }
                }
                lock (sync)
                {
                    fetched = values;
                }
            });
        }

        /// <summary>
        /// Makes the last fetched values active; true when that changed them.
        /// </summary>
        public static bool ActivateFetched()
        {
            lock (sync)
            {
                var changed = fetched.Count != active.Count
                              || fetched.Any(p => !active.TryGetValue(p.Key, out var v) || v != p.Value);
                active = fetched;
                return changed;
            }
        }
    }
}
