// Stand-in for Unity's UnityEngine.EventSystems.BaseRaycaster (the engine is not rebuilt here).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Not abstract, so a RequireComponent of it can add one; this base hits nothing.
    /// </summary>
    public class BaseRaycaster : UIBehaviour
    {
        /// <summary>
        /// None: nothing renders here, as on an overlay canvas.
        /// </summary>
        public virtual Camera eventCamera => null;

        public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
        }
    }
}
