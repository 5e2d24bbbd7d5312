// Stand-in for Unity's UnityEngine.Canvas (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public float scaleFactor { get; } = 1f;
    }
}
