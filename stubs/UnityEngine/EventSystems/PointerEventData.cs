// Stand-in for Unity's UnityEngine.EventSystems.PointerEventData (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public bool dragging { get; }

        public Vector2 position { get; set; }
    }
}
