// Stand-in for StrangeIoC's ContextView (the library is not rebuilt here).
using UnityEngine;

namespace strange.extensions.context.api
{
    /// <summary>
    /// The scene object that holds a context.
    /// </summary>
    public class ContextView : MonoBehaviour
    {
        public Context context { get; protected set; }

        protected virtual void OnDestroy()
        {
            if(Context.current == context) Context.current = null;
        }
    }
}
