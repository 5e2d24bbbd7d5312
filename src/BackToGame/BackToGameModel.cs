/*
 * Shows the back-to-game view three seconds after the player leaves the Gameplay tab, at most
 * three times in total. The count is kept in an IntPP. Any tab change or level pack opening hides
 * the view and cancels a pending show.
 */
using JetBrains.Annotations;
using System.Collections;
using UnityEngine;
using PrineRex.LevelPacks.Controller;
using PrineRex.PlayerPrefs;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;

namespace PrineRex.BackToGame
{
    [UsedImplicitly]
    public class BackToGameModel
    {
        private const int NUM_VIEWS = 3;
        
        [Inject]
        private ShowBackToGameSignal showBackToGame;
        
        [Inject]
        private HideBackToGameSignal hideBackToGame;

        [Inject]
        private TabShowingSignal tabShowing;

        [Inject]
        private ShowLevelPackSignal showLevelPack;
        
        private const float DELAY = 3f;
        
        private readonly IntPP viewCounter = new IntPP("BackToGame.ViewCounter", 0);
        
        /// <summary>
        /// Holds the pending delayed show, so Reset can stop it.
        /// </summary>
        private Coroutine showCor;
        
        private TabType currentTab = TabType.Gameplay;

        /// <summary>
        /// Must run once for the listeners to exist; BackToGameModule.Initialize calls it.
        /// </summary>
        public void Init()
        {
            tabShowing.AddListener(OnTabShowing);
            showLevelPack.AddListener(OnShowLevelPack);
        }

        private void OnTabShowing(TabType tabType)
        {
            Reset();
            
            // For example, with the counter at 2, going from Gameplay to another tab schedules a
            // show, and after it the counter is 3, so later switches schedule nothing. A switch
            // between two non-Gameplay tabs never schedules.
            if (currentTab == TabType.Gameplay && tabType != TabType.Gameplay)
            {
                if (viewCounter < NUM_VIEWS)
                {
                    showCor = CoroutineManager.StartCoroutine(ShowAfter(DELAY));
                }
            }

            currentTab = tabType;
        }
        
        private void OnShowLevelPack(int packID, float posY)
        {
            Reset();
        }
        
        private IEnumerator ShowAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            showBackToGame.Dispatch();
            // Counted only when the view is actually shown, not when a show is scheduled.
            viewCounter.Value++;
        }

        private void Reset()
        {
            hideBackToGame.Dispatch();
            if (showCor != null)
                CoroutineManager.StopCoroutine(showCor);
            showCor = null;
        }
    }
}
