// Stand-in for Unity's UnityEngine.RectTransformUtility (the engine is not rebuilt here): screen
// pixels are world units, as on an overlay canvas; rotation and scale are not modelled.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }
}
