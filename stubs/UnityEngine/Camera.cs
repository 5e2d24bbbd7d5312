// Stand-in for Unity's UnityEngine.Camera (the engine is not rebuilt here).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public RenderTexture targetTexture { private get; set; }

        public Color backgroundColor { get; set; }
    }
}
