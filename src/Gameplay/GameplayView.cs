/*
 * Shows the gameplay scene inside a tab. Refresh finds the scene's GameplayCamera, sets the
 * camera's enabled state to match the tab and has the camera build its render texture. It then
 * shows that texture on the RawImage and gives the camera's raycaster to GameplayRaycaster so taps
 * reach the scene. Activate and Deactivate record the tab state, so a camera found later starts in
 * the matching state.
 */
using PrineRex.Tab;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Gameplay
{
    [RequireComponent(typeof(GameplayRaycaster))]
    [RequireComponent(typeof(RawImage))]
    public class GameplayView : TabView
    {
        private GameplayCamera gameplayCamera;
        /// <summary>
        /// Starts true, so a camera found before any Activate or Deactivate call renders.
        /// </summary>
        private bool isActive = true;

        public void Refresh()
        {
            // Searched again on every refresh because each scene load brings a new camera.
            gameplayCamera = FindObjectOfType<GameplayCamera>();
            if (gameplayCamera == null)
            {
                Debug.LogError("[Gameplay] GameplayCamera not found. " +
                               "Make sure to add this script to the main camera inside Gameplay scene.");
                return;
            }

            if (isActive)
            {
                gameplayCamera.Activate();
            }
            else
            {
                gameplayCamera.Deactivate();
            }

            gameplayCamera.Refresh();
            GetComponent<GameplayRaycaster>().SetTargetRaycaster(gameplayCamera.Raycaster);
            GetComponent<RawImage>().texture = gameplayCamera.RenderTexture;
            // RawImage multiplies the texture by this colour, so white leaves the rendered scene
            // unchanged.
            GetComponent<RawImage>().color = Color.white;
        }

        public override void Activate()
        {
            isActive = true;
            if (gameplayCamera != null)
            {
                gameplayCamera.Activate();
            }

            base.Activate();
        }

        public override void Deactivate()
        {
            isActive = false;
            if (gameplayCamera != null)
            {
                gameplayCamera.Deactivate();
            }

            base.Deactivate();
        }
    }
}
