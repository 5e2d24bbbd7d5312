using System.Collections;
using UnityEngine;

namespace PrineRex.Utils.Behaviours
{
    /// <summary>
    /// Runs coroutines for code that is not a MonoBehaviour, on an object created on first use and
    /// kept across scene loads.
    /// </summary>
    public class CoroutineManager : MonoBehaviour
    {
        private static CoroutineManager instance;

        private static MonoBehaviour Runner
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("CoroutineManager");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<CoroutineManager>();
                }
                return instance;
            }
        }

        public new static Coroutine StartCoroutine(IEnumerator routine)
        {
            return Runner.StartCoroutine(routine);
        }

        public new static void StopCoroutine(Coroutine routine)
        {
            Runner.StopCoroutine(routine);
        }
    }
}
