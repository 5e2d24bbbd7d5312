// Stand-in for Unity's UnityEngine.EventSystems.IPointerUpHandler (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
