// Stand-in for Unity's UnityEngine.RenderTexture (the engine is not rebuilt here).
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public int width { private get; set; }

        public int height { private get; set; }
    }
}
