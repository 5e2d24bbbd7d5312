// Stand-in for Unity's UnityEngine.MonoBehaviour (the engine is not rebuilt here): coroutines and Invoke run on Host.Frame.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Scene.StartCoroutine(this, routine);

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.stopped = true;
        }

        public void StopAllCoroutines() => Scene.StopCoroutines(this);

        public void Invoke(string methodName, float time) => Scene.AddInvoke(this, methodName, time);

        public void CancelInvoke(string methodName) => Scene.CancelInvoke(this, methodName);
    }
}
