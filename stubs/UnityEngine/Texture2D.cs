// Stand-in for Unity's UnityEngine.Texture2D (the engine is not rebuilt here): its size, no pixels.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; internal set; }

        public int height { get; internal set; }
    }
}
