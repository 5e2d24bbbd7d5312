/*
 * Tracks whether the gameplay hint is on, announces each toggle through activation signals, and
 * runs a call-to-action timer that dispatches the refresh signal with true after a delay while the
 * hint is off. Init must run before level loads or tab changes reach this model. Loading a
 * different level turns an active hint off and clears the was-activated flag.
 */
using JetBrains.Annotations;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Structures;
using UnityEngine;

namespace PrineRex.Gameplay
{
    [UsedImplicitly]
    public class HintsModel
    {
        /// <summary>
        /// Seconds the hint must stay off before the call-to-action is shown.
        /// </summary>
        private const float CTA_DELAY = 15;

        [Inject]
        private HintActivatedSignal hintActivated;

        [Inject]
        private HintDeactivatedSignal hintDeactivated;

        [Inject]
        private GameplayLoadedSignal gameplayLoaded;

        [Inject]
        private HintsCTARefreshSignal hintsCTARefresh;

        [Inject]
        private TabShownSignal tabShown;

        /// <summary>
        /// Level from the last load; null until the first one arrives.
        /// </summary>
        private Tuple<int, int> currentLevel;
        private bool wasHintActivated;
        private bool isHintActive;
        private Coroutine ctaCoroutine;

        public void Init()
        {
            gameplayLoaded.AddListener(OnGameplayLoaded);
            tabShown.AddListener(OnTabShown);
        }

        public void ToggleHint()
        {
            isHintActive = !isHintActive;
            if (isHintActive)
                hintActivated.Dispatch();
            else
                hintDeactivated.Dispatch();

            // Bool stays as true once it is activated
            if (isHintActive)
                wasHintActivated = true;

            RefreshCTA();
        }

        public bool IsHintActive => isHintActive;
        public bool WasHintActivated => wasHintActivated;

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            // Reloading the same level with the hint on re-dispatches activation so listeners show
            // it again, while a different level toggles it off.
            if (isHintActive)
            {
                if (currentLevel != level)
                    ToggleHint();
                else
                    hintActivated.Dispatch();
            }

            if (currentLevel != level)
                wasHintActivated = false;
            
            currentLevel = level;
            RefreshCTA();
        }

        private void OnTabShown(TabType tabType)
        {
            if (tabType != TabType.Gameplay)
                StopCTA();
            else
                RefreshCTA();
        }

        private void RefreshCTA()
        {
            // Stopping first cancels any pending timer and dispatches false, so the call-to-action
            // hides before a new countdown; toggling the hint on hides it and starts none.
            StopCTA();
            if (!isHintActive)
                ctaCoroutine = CoroutineManager.StartCoroutine(StartCTAAfter(CTA_DELAY));
        }
        
        private void StopCTA()
        {
            if (ctaCoroutine != null)
                CoroutineManager.StopCoroutine(ctaCoroutine);

            ctaCoroutine = null;
            hintsCTARefresh.Dispatch(false);
        }

        private System.Collections.IEnumerator StartCTAAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            hintsCTARefresh.Dispatch(true);
            // Clearing the handle keeps StopCTA from stopping a coroutine that has already
            // finished.
            ctaCoroutine = null;
        }
    }
}
