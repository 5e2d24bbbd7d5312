// Stand-in for Unity's UnityEngine.Screen (the engine is not rebuilt here): a fixed portrait phone screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1080;

        public static int height => 1920;
    }
}
