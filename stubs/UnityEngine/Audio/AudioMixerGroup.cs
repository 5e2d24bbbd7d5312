// Stand-in for Unity's UnityEngine.Audio.AudioMixerGroup (the engine is not rebuilt here).
namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }
}
