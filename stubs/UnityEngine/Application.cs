// Stand-in for Unity's UnityEngine.Application (the engine is not rebuilt here): URLs and quitting are logged.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { private get; set; } = -1;

        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Host.RaiseQuit();
        }
    }
}
