// Stand-in for Unity's UnityEngine.UI.ScrollRect (the engine is not rebuilt here).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public Vector2 normalizedPosition { private get; set; }
    }
}
