using UnityEngine;

namespace PrineRex.Utils.Behaviours
{
    /// <summary>
    /// Instance is the scene's object of type T, found on first use.
    /// </summary>
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                    instance = FindObjectOfType<T>();
                return instance;
            }
        }
    }
}
