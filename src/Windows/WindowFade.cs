/*
 * A dimming Image that sits behind the open windows. WindowModel calls Refresh after every stack
 * change, and Refresh reorders the Image and tweens its alpha to match the top window's settings.
 * Clicks on the Image raise OnClick only when the top window allows it, and WindowModel subscribes
 * to OnClick to close that window.
 */
using DG.Tweening;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PrineRex.Windows
{
    [RequireComponent(typeof(Image))]
    public class WindowFade : MonoBehaviour, IPointerClickHandler
    {
        public UnityAction OnShow;
        public UnityAction OnHide;
        public UnityAction OnClick;
        [SerializeField] private float fadeDuration = 0.15f;
        [SerializeField, Range(0, 1)] private float fadeAmount = 0.5f;
        private bool hideOnClick;
        private Image image;

        public bool HideOnClick => hideOnClick;

        private Image Image => image ? image : image = GetComponent<Image>();

        private void Awake()
        {
            // The Image starts hidden until the first Refresh with open windows.
            Image.enabled = false;
        }

        public void Refresh(int windowsCount, Window topWindow)
        {
            // If the fade shares a parent with the windows, three windows plus the fade gives
            // index 2, which places the fade just below the last child. With no windows, Max
            // clamps the index to 0.
            transform.SetSiblingIndex(Mathf.Max(windowsCount - 1, 0));

            // A killed tween does not run its OnComplete, so a pending fade-out cannot disable the
            // Image after a new show has started.
            if (DOTween.IsTweening(Image))
            {
                Image.DOKill();
            }

            if (windowsCount > 0)
            {
                Image.enabled = true;
                // SetUpdate(true) runs the tween on unscaled time, so it still plays while
                // timeScale is 0.
                Image.DOFade(GetFadeAlpha(topWindow.fadeMode), fadeDuration).SetUpdate(true).SetDelay(0.1f);
                // When this is false, clicks pass through the dimmer to whatever lies underneath.
                Image.raycastTarget = topWindow.blockInput;
                hideOnClick = topWindow.hideOnFadeClick;
                OnShow.Dispatch();
            }
            else
            {
                // The Image is disabled only once the fade-out tween has finished.
                Image.DOFade(0, fadeDuration).SetUpdate(true).OnComplete(() => Image.enabled = false);
                Image.raycastTarget = false;
                OnHide.Dispatch();
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (hideOnClick)
            {
                OnClick.Dispatch();
            }
        }

        /// <summary>
        /// Fade modes other than Fade and Full, including None, give a fully transparent dimmer.
        /// </summary>
        private float GetFadeAlpha(WindowFadeMode fadeMode)
        {
            switch (fadeMode)
            {
                case WindowFadeMode.None:
                    return 0;
                case WindowFadeMode.Fade:
                    return fadeAmount;
                case WindowFadeMode.Full:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
