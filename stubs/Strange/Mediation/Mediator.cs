// Stand-in for StrangeIoC's strange.extensions.mediation.impl.Mediator (the library is not rebuilt here).
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// Added to its view's object when the view registers. Its [Inject] members of the view's type,
    /// or of a View type the view derives from, receive the view; then OnRegister runs.
    /// </summary>
    public class Mediator : MonoBehaviour
    {
        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}
