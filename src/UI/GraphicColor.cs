/*
 * Colours the Graphic on the same object with one of the four palette colours, chosen by
 * colorType.
 */
using UnityEngine.UI;

namespace PrineRex.UI
{
    public class GraphicColor : UIColor
    {
        public ColorType colorType;

        public override void Apply()
        {
            // A colorType outside these four cases leaves the graphic's colour unchanged.
            switch (colorType)
            {
                case ColorType.Normal: Apply(Colors.normalColor); break;
                case ColorType.Accent1: Apply(Colors.accentColor1); break;
                case ColorType.Accent2: Apply(Colors.accentColor2); break;
                case ColorType.Accent3: Apply(Colors.accentColor3); break;
            }
        }

        private void Apply(UnityEngine.Color color)
        {
            GetComponent<Graphic>().color = color;
        }
    }
}
