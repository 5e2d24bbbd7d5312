// Stand-in for Unity's UnityEngine.KeyCode (the engine is not rebuilt here).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }
}
