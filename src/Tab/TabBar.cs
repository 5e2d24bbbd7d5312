/*
 * Animates a bar between a normal look and a shorter, translucent gameplay look, and slides it on
 * or off screen. Both setters only store a flag. Refresh then tweens height, vertical position and
 * background colour from both flags over 0.1 seconds.
 */
using System.Collections;
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using PrineRex.Utils.Extensions;

namespace PrineRex.Tab
{
    public class TabBar : View
    {
        [SerializeField]
        private Image background = null;
    
        private bool isGameplay;
        private bool isVisible;

        private Color normalColor;
        private readonly Color gameplayColor = Color.white.WithAlpha(0.15f);
        
        // Public

        public void SetGameplayMode(bool isGameplay, bool immediate = false)
        {
            // Cancels any mode change that is still pending, so only the latest call takes effect.
            StopAllCoroutines();
            StartCoroutine(SetGameplayModeCor(isGameplay, immediate));
        }

        public void SetVisible(bool visible)
        {
            isVisible = visible;
            Refresh();
        }

        // Private

        protected override void Awake()
        {
            // Keeps the colour set in the scene as the colour to return to when leaving gameplay
            // mode.
            normalColor = background.color;
            base.Awake();
        }

        private IEnumerator SetGameplayModeCor(bool isGameplay, bool immediate)
        {
            if (isGameplay && !immediate)
                yield return new WaitForSeconds(0);

            this.isGameplay = isGameplay;
            Refresh();
        }

        private void Refresh()
        {
            Vector2 sizeDelta = GetComponent<RectTransform>().sizeDelta;
            // Gameplay mode uses a height of 260 instead of 360, and a hidden bar is moved to y =
            // -600.
            sizeDelta.y = isGameplay ? 260 : 360;
            GetComponent<RectTransform>().DOSizeDelta(sizeDelta, 0.1f);
            GetComponent<RectTransform>().DOAnchorPosY(isVisible ? 0 : -600, 0.1f);
            background.DOColor(isGameplay ? gameplayColor : normalColor, 0.1f);
        }
    }
}
