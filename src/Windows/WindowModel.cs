/*
 * Keeps an ordered list of open windows in which the last entry is the top window. Init must run
 * before any Show or Hide, because it finds the scene's canvas and fade. Every add or remove
 * reparents or animates the window, then refreshes the fade and dispatches the shown or hidden
 * signal. Hidden windows play their hide animation and are destroyed once it has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using JetBrains.Annotations;
using PrineRex.Utils.Behaviours;
using strange.extensions.signal.impl;

namespace PrineRex.Windows
{
    [UsedImplicitly]
    public class WindowModel
    {
        [Inject] private WindowShownSignal windowShown;
        [Inject] private WindowHiddenSignal windowHidden;

        private WindowCanvas windowCanvas;
        private WindowFade windowFade;

        private readonly List<Window> windows = new List<Window>();

        public Transform WindowsParent => windowCanvas.WindowParent;

        public void Init()
        {
            windowCanvas = Object.FindObjectOfType<WindowCanvas>();
            windowFade = Object.FindObjectOfType<WindowFade>();

            // Clicking the fade closes only the top window.
            windowFade.OnClick += HideTopWindow;

            // With an empty list, this call just puts the fade into its hidden state.
            Hide();
        }

        public Window GetTop()
        {
            if (windows.Count > 0)
            {
                return windows[windows.Count - 1];
            }
            return null;
        }

        public void Show(Window window, float delay = 0)
        {
            if (delay > 0)
            {
                // The window stays inactive during the delay so it is not visible before it is
                // stacked.
                window.gameObject.SetActive(false);
                CoroutineManager.StartCoroutine(ShowDelayed(window, delay));
            }
            else
            {
                ShowNow(window);
            }
        }

        private IEnumerator ShowDelayed(Window window, float delay)
        {
            yield return new WaitForSeconds(delay);
            ShowNow(window);
        }

        private void ShowNow(Window window)
        {
            // Unity's null check also catches a window that was destroyed while the delayed show
            // was waiting.
            if (window == null)
            {
                return;
            }
            window.gameObject.SetActive(true);
            
            var canvasGroup = window.CanvasGroup;
            if (canvasGroup != null)
            {
                canvasGroup.interactable = true;
                canvasGroup.blocksRaycasts = true;
            }
            
            // The window is added before the fade refresh, so GetTop returns it and the fade uses
            // its settings.
            windows.Add(window);
            // Passing false keeps the window's local position and scale instead of its world
            // placement.
            window.transform.SetParent(windowCanvas.WindowParent, false);
            window.AnimateShow();
            
            RefreshFade();
            windowShown.Dispatch(window);
        }

        public void HideTopWindow()
        {
            var top = GetTop();
            if (top != null)
            {
                Hide(top);
            }
        }

        public void Hide(Window window)
        {
            // Remove returns false for a window that is not in the list, so such a window is
            // neither animated nor destroyed.
            var removed = windows.Remove(window);
            if (removed)
            {
                HideWindowNow(window);
                RefreshFade();
            }
        }

        public void Hide<T>()
        {
            for (var i = 0; i < windows.Count; i++)
            {
                var window = windows[i];
                if (window is T)
                {
                    HideWindowNow(window);
                    windows.RemoveAt(i);
                    // Stepping back keeps the next item from being skipped. For [A, B] where both
                    // match, A is removed at index 0, i becomes -1 and then 0, and B is checked.
                    i--;
                }
            }
            // The fade is refreshed even when no window matched.
            RefreshFade();
        }

        public void Hide()
        {
            // The list is cleared only after the loop, because removing items inside foreach would
            // throw.
            foreach (var window in windows)
            {
                HideWindowNow(window);
            }
            windows.Clear();
            RefreshFade();
        }

        private void HideWindowNow(Window window)
        {
            // Destruction is delayed by the hide animation's duration, while the signal is
            // dispatched immediately.
            Object.Destroy(window.gameObject, window.AnimateHide());
            windowHidden.Dispatch(window);
        }
        
        private void RefreshFade()
        {
            windowFade.Refresh(windows.Count, GetTop());
        }
    }
}
