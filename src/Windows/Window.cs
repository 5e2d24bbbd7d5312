/*
 * A view with a CanvasGroup that WindowModel keeps on its window stack: Show passes the window to
 * the model, and the model later calls AnimateShow and AnimateHide. Each of these returns the
 * animation duration and then runs the OnShow or OnHide hook. The animation comes from the
 * overridable GetAnimation on the first animate call, so subclasses can supply their own
 * animation.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace PrineRex.Windows
{
    [RequireComponent(typeof(CanvasGroup))]
    public class Window : View
    {
        /// <summary>
        /// WindowFade reads these three fields whenever this window is on top.
        /// </summary>
        public bool blockInput = true;
        public WindowFadeMode fadeMode = WindowFadeMode.Fade;
        public bool hideOnFadeClick = false;
        [Inject] private WindowModel windowModel;
        private IWindowAnimation animation;
        private CanvasGroup canvasGroup;
        private bool initialized;

        /// <summary>
        /// The lookup is cached, and Unity's null check fetches it again if the cached component
        /// was destroyed.
        /// </summary>
        public CanvasGroup CanvasGroup => canvasGroup ? canvasGroup : canvasGroup = GetComponent<CanvasGroup>();

        /// <summary>
        /// Hands the window to WindowModel, which shows it on top after the delay.
        /// </summary>
        public void Show(float delay = 0)
        {
            windowModel.Show(this, delay);
        }

        /// <summary>
        /// WindowModel ignores this return value, but it uses the duration returned by AnimateHide
        /// as the destroy delay.
        /// </summary>
        internal float AnimateShow()
        {
            TryInitialize();
            var time = animation.Show();
            OnShow();
            return time;
        }

        internal float AnimateHide()
        {
            TryInitialize();
            var time = animation.Hide();
            OnHide();
            return time;
        }

        protected virtual IWindowAnimation GetAnimation()
        {
            return new DefaultWindowAnimation(GetComponent<RectTransform>(), CanvasGroup);
        }

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        /// <summary>
        /// The animation is built once per instance, on the first show or hide.
        /// </summary>
        private void TryInitialize()
        {
            if (!initialized)
            {
                animation = GetAnimation();
                initialized = true;
            }
        }
    }
}
