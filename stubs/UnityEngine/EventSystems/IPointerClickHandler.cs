// Stand-in for Unity's UnityEngine.EventSystems.IPointerClickHandler (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
