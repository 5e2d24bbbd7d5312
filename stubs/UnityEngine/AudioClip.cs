// Stand-in for Unity's UnityEngine.AudioClip (the engine is not rebuilt here).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>
        /// Seconds; a blank clip is one silent second, so a sound played shows as playing for a while.
        /// </summary>
        public float length { get; } = 1f;
    }
}
