// Stand-in for Unity's UnityEngine.PlayerPrefs (the engine is not rebuilt here): values live in the JSON file named
// by PLAYERPREFS_FILE (default playerprefs.json in the working folder), written on every change.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly object Lock = new object();
        private static JObject values;
        private static string loadedFile;

        private static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string f && f.Length > 0 ? f : "playerprefs.json";

        public static int GetInt(string key, int defaultValue = 0) => Get(key, JTokenType.Integer, out var t) ? (int)t : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, JTokenType.Float, out var t) ? (float)t : defaultValue;

        public static string GetString(string key, string defaultValue = "") => Get(key, JTokenType.String, out var t) ? (string)t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, new JValue(value));

        public static void SetFloat(string key, float value) => Set(key, new JValue((double)value));

        public static void SetString(string key, string value) => Set(key, new JValue(value ?? ""));

        private static void Save()
        {
            lock (Lock)
            {
                var file = FilePath;
                var temp = file + ".tmp";
                File.WriteAllText(temp, Values().ToString());
                File.Move(temp, file, true);
            }
        }

        private static bool Get(string key, JTokenType type, out JToken token)
        {
            lock (Lock) return Values().TryGetValue(key, out token) && token.Type == type;
        }

        /// <summary>
        /// Each set rewrites the whole file through a temporary file, where Unity keeps changes in
        /// memory until PlayerPrefs.Save or quit; Save here is private.
        /// </summary>
        private static void Set(string key, JToken value)
        {
            lock (Lock)
            {
                Values()[key] = value;
                Save();
            }
        }

        private static JObject Values()
        {
            var file = FilePath;
            if (values == null || loadedFile != file)
            {
                loadedFile = file;
                values = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            }
            return values;
        }
    }
}
