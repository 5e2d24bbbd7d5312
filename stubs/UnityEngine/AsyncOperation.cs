// Stand-in for Unity's UnityEngine.AsyncOperation (the engine is not rebuilt here): a coroutine waits until it is done.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
