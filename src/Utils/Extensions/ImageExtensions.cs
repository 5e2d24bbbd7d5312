/*
 * Changes only an image's alpha by reassigning its whole color, since Color is a struct.
 */
using UnityEngine.UI;

namespace PrineRex.Utils.Extensions
{
    public static class ImageExtensions
    {
        public static void SetAlpha(this Image image, float alpha)
        {
            image.color = image.color.WithAlpha(alpha);
        }
    }
}
