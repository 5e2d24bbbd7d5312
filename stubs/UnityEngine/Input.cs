// Stand-in for Unity's UnityEngine.Input (the engine is not rebuilt here): keys come from Host.PressKey.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Host.IsKeyUp(key);
    }
}
