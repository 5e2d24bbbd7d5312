// Stand-in for Unity's UnityEngine.UI.Image (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }
}
