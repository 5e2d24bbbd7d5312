// Stand-in for Unity's UnityEngine.EventSystems.UIBehaviour (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }

        protected virtual void OnRectTransformDimensionsChange()
        {
        }
    }
}
