/*
 * One star in the stars row, switching between an active and an inactive sprite-and-colour look.
 * Activation plays a DOTween pop up to scale 1.5 and back to 1 over 0.3 s. Deactivation swaps the
 * look at once.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Gameplay.UI
{
    public class GameplayStar : MonoBehaviour
    {
        [SerializeField] private Sprite activeSprite;
        [SerializeField] private Sprite inactiveSprite;
        [SerializeField] private Color inactiveColor = Color.white;
        [SerializeField] private Color activeColor = Color.white;

        /// <summary>
        /// Starts false, so a first SetActive(false) returns early and leaves the look the prefab
        /// has.
        /// </summary>
        private bool isActive;

        public void SetActive(bool active)
        {
            if (isActive == active)
            {
                return;
            }

            if (active)
            {
                Sequence seq = DOTween.Sequence();
                seq.Append(transform.DOScale(1.5f, 0.15f).SetEase(Ease.InCubic));
                seq.Append(transform.DOScale(1f, 0.15f));
                // The 0.15 s delay equals the first tween's length, so the active sprite appears
                // at the largest scale.
                Invoke("SwapToActive", 0.15f);
            }
            else
            {
                // A swap to active still pending would otherwise land on the inactive star.
                CancelInvoke("SwapToActive");
                SwapToInactive();
            }

            isActive = active;
        }

        private void SwapToActive()
        {
            image.sprite = activeSprite;
            image.color = activeColor;
        }

        private void SwapToInactive()
        {
            image.sprite = inactiveSprite;
            image.color = inactiveColor;
        }

        /// <summary>
        /// Searched on each use, including inactive children, so the image may sit on a child
        /// object.
        /// </summary>
        private Image image
        {
            get { return GetComponentInChildren<Image>(true); }
        }
    }
}
