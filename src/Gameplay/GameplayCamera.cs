/*
 * Makes the gameplay scene's camera draw into a screen-sized RenderTexture instead of the screen,
 * so another view can show that texture as an image. Activate and Deactivate only toggle the
 * Camera component. Refresh builds the texture, points the camera at it and turns off the
 * AudioListener on the same object. OnDestroy detaches the texture from the camera and destroys
 * it.
 */
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PrineRex.Gameplay
{
    [RequireComponent(typeof(Camera))]
    [RequireComponent(typeof(BaseRaycaster))]
    public class GameplayCamera : MonoBehaviour
    {
        private RenderTexture texture;

        /// <summary>
        /// Looked up on each access; the RequireComponent attribute on the class keeps one on this
        /// object.
        /// </summary>
        public BaseRaycaster Raycaster
        {
            get { return GetComponent<BaseRaycaster>(); }
        }

        /// <summary>
        /// Null until Refresh has run.
        /// </summary>
        public RenderTexture RenderTexture
        {
            get { return texture; }
        }

        public void Activate()
        {
            GetComponent<Camera>().enabled = true;
        }

        public void Deactivate()
        {
            GetComponent<Camera>().enabled = false;
        }

        public void Refresh()
        {
            
            // The third argument is the depth buffer size, and 0 requests no depth buffer.
            texture = new RenderTexture(Screen.width, Screen.height, 0);
            texture.width = Screen.width;
            texture.height = Screen.height;
            
            GetComponent<Camera>().targetTexture = texture;
            GetComponent<AudioListener>().enabled = false;
        }

        private void OnDestroy()
        {
            // Unhooks the texture from the camera before the camera is destroyed, and frees it: each
            // level's camera makes its own.
            GetComponent<Camera>().targetTexture = null;
            Destroy(texture);
        }
    }
}
