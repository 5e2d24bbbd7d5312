// Stand-in for Unity's UnityEngine.Texture (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
