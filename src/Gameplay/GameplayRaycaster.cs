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

        public GameplayRaycaster()
        {
        }
        
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            // No results until a target raycaster is set or while disabled.
            if (raycaster == null || !base.enabled)
            {
                return;
            }

            eventData.position = eventData.position;
            raycaster.Raycast(eventData, resultAppendList);
            base.Raycast(eventData, resultAppendList);
        }

        public void SetTargetRaycaster(BaseRaycaster raycaster)
        {
            this.raycaster = raycaster;
        }
    }
}
