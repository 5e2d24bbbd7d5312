/*
 * Shows or hides the gameplay button group from two flags. Each setter stores its flag and
 * reapplies both flags. The buttons appear only on the gameplay tab while the level is not won.
 * The tap-anywhere object is active exactly while the level is won.
 */
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace PrineRex.Gameplay.UI
{
    public class GameplayUIView : View
    {
        [SerializeField] private RectTransform buttons;
        [SerializeField] private GameObject tapAnywhereGO;

        private bool gameplayTab;
        private bool gameplayWon;

        public void SetGameplayTab(bool gameplayTab)
        {
            this.gameplayTab = gameplayTab;
            Refresh();
        }

        public void SetGameplayWon(bool gameplayWon)
        {
            this.gameplayWon = gameplayWon;
            Refresh();
        }

        private void Refresh()
        {
            if (gameplayTab && (!gameplayWon))
            {
                ShowButtons();
            }
            else
            {
                HideButtons();
            }

            tapAnywhereGO.SetActive(gameplayWon);
        }

        public void ShowButtons()
        {
            // Refuses to show the buttons after a win, even when called from outside Refresh.
            if (gameplayWon)
            {
                return;
            }

            // Running tweens on the group are killed first, so a show and a hide started close
            // together do not both keep animating. Both directions tween scale and anchored Y over
            // 0.25 s.
            buttons.DOKill();
            buttons.DOScale(1f, 0.25f).SetEase(Ease.OutBack).SetDelay(0f);
            buttons.DOAnchorPosY(130f, 0.25f).SetEase(Ease.OutBack).SetDelay(0f);
        }

        public void HideButtons()
        {
            buttons.DOKill();
            buttons.DOScale(0f, 0.25f).SetEase(Ease.OutBack);
            buttons.DOAnchorPosY(-50f, 0.25f).SetEase(Ease.OutBack);
        }
    }
}
