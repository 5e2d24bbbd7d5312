// Stand-in for Unity's UnityEngine.UI.Text (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }
}
