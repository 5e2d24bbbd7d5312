using UnityEngine;

namespace PrineRex.Utils.Structures
{
    /// <summary>
    /// Keeps a T as JSON in PlayerPrefs under a key: read on construction (a new T when none is
    /// stored), written back by Save.
    /// </summary>
    public class JSONSave<T> where T : new()
    {
        private readonly string key;
        protected T save;

        public JSONSave(string key)
        {
            this.key = key;
            var json = UnityEngine.PlayerPrefs.GetString(key, string.Empty);
            save = json == string.Empty ? new T() : JsonUtility.FromJson<T>(json);
        }

        public void Save()
        {
            UnityEngine.PlayerPrefs.SetString(key, JsonUtility.ToJson(save));
        }
    }
}
