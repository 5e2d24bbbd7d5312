// Stand-in for Unity's UnityEngine.Audio.AudioMixerSnapshot (the engine is not rebuilt here).
namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        // Host-side: not in Unity. The snapshot last transitioned to (the change is taken as instant).
        public static AudioMixerSnapshot Current { get; private set; }

        public void TransitionTo(float timeToReach)
        {
            Current = this;
        }
    }
}
