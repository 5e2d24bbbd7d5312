// Stand-in for Unity's UnityEngine.ParticleSystem (the engine is not rebuilt here).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
