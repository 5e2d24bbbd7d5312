// Stand-in for Unity's UnityEngine.AudioListener (the engine is not rebuilt here).
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
    }
}
