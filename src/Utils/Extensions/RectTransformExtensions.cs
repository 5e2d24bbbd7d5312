using UnityEngine;

namespace PrineRex.Utils.Extensions
{
    public static class RectTransformExtensions
    {
        public static Canvas GetParentCanvas(this RectTransform rectTransform)
        {
            return rectTransform.GetComponentInParent<Canvas>();
        }

        /// <summary>
        /// The rect in world space: the local rect moved to the transform's world position.
        /// </summary>
        public static Rect GetWorldRect(this RectTransform rectTransform)
        {
            var rect = rectTransform.rect;
            var position = rectTransform.position;
            return new Rect(position.x + rect.x, position.y + rect.y, rect.width, rect.height);
        }
    }
}
