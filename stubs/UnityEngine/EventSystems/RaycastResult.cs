// Stand-in for Unity's UnityEngine.EventSystems.RaycastResult (the engine is not rebuilt here).
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
    }
}
