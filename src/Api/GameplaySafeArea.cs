/*
 * On every LateUpdate, publishes this object's world rectangle as TApi.SafeArea, shifted so that
 * relativeTo's world position becomes the origin.
 */
using UnityEngine;
using PrineRex.Utils.Extensions;

namespace PrineRex.Api
{
    public class GameplaySafeArea : MonoBehaviour
    {
        [SerializeField]
        private RectTransform relativeTo;
        
        private RectTransform MyTransform => GetComponent<RectTransform>();
        
        private void LateUpdate()
        {
            Apply();
        }

        private void Apply()
        {
            var rect = MyTransform.GetWorldRect();

            // For example, an own rect at (100, 50) with relativeTo at (20, 10) gives a position
            // of (80, 40).
            rect.position -= relativeTo.GetWorldRect().position;

            TApi.SafeArea = rect;
        }
    }
}
