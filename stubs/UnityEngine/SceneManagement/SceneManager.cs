// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (the engine is not rebuilt here): single-mode loads
// of the scenes the host registered (Host.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) => Scene.LoadScene(sceneName);
    }
}
