// Stand-in for Unity's UnityEngine.UI.ILayoutSelfController (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public interface ILayoutSelfController
    {
        void SetLayoutHorizontal();

        void SetLayoutVertical();
    }
}
