// Stand-in for Unity's UnityEngine.UI.RawImage (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class RawImage : Graphic
    {
        public Texture texture { private get; set; }
    }
}
