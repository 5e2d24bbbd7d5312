using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Config
{
    /// <summary>
    /// Base of every config asset. A config with an ID also takes remote values under that ID.
    /// </summary>
    public abstract class AbstractConfig : ScriptableObject
    {
        [ConfigID]
        [SerializeField] private string configID;
        [SerializeField] private bool isPlaceholder;

        public UnityAction<AbstractConfig> OnChanged;

        public string ConfigID => configID;

        public bool IsRemote => !string.IsNullOrEmpty(configID);

        public bool IsPlaceholder => isPlaceholder;

        /// <summary>
        /// Malformed JSON throws ArgumentException before any field changes, and OnChanged is not raised.
        /// </summary>
        public void ApplyJson(string json)
        {
            JsonUtility.FromJsonOverwrite(json, this);
            OnChanged.Dispatch(this);
        }
    }
}
