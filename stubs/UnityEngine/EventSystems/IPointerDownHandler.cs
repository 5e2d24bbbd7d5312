// Stand-in for Unity's UnityEngine.EventSystems.IPointerDownHandler (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
