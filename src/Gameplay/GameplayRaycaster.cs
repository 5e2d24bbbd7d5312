using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PrineRex.Gameplay
{
    /// <summary>
    /// Raycasts into the gameplay camera's raycaster first, then into this canvas.
    /// </summary>
    public class GameplayRaycaster : GraphicRaycaster
    {
        private BaseRaycaster raycaster;

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            // No results until a target raycaster is set or while disabled.
            if (raycaster == null || !enabled)
            {
                return;
            }

            // The camera renders into a screen-sized texture shown by this image, so the tap is moved
            // from the image's rect to that texture, and back for this canvas.
            Vector2 screenPosition = eventData.position;
            RectTransform rectTransform = (RectTransform)transform;
            Vector2 localPosition;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPosition, eventCamera, out localPosition);
            Rect rect = rectTransform.rect;
            eventData.position = new Vector2((localPosition.x - rect.x) / rect.width * Screen.width,
                                             (localPosition.y - rect.y) / rect.height * Screen.height);
            raycaster.Raycast(eventData, resultAppendList);
            eventData.position = screenPosition;
            base.Raycast(eventData, resultAppendList);
        }

        public void SetTargetRaycaster(BaseRaycaster raycaster)
        {
            this.raycaster = raycaster;
        }
    }
}
