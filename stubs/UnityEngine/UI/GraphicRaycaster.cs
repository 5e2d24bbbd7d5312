// Stand-in for Unity's UnityEngine.UI.GraphicRaycaster (the engine is not rebuilt here).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Nothing is drawn, so there are no graphics to hit: a raycast appends no results.
    /// </summary>
    public class GraphicRaycaster : BaseRaycaster
    {
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
        }
    }
}
