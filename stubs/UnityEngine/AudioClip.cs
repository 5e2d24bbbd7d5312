// Stand-in for Unity's UnityEngine.AudioClip (the engine is not rebuilt here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>
        /// Seconds; a blank clip has no sound, so 0.
        /// </summary>
        public float length { get; internal set; }
    }
}
