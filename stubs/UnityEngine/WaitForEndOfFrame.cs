// Stand-in for Unity's UnityEngine.WaitForEndOfFrame (the engine is not rebuilt here).
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame
    {
    }
}
