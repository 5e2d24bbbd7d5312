/*
 * Shows the end-of-level result and chooses its layout by whether all stars were earned: continue
 * versus restart, and well done versus do better. It starts the star animation and animates the
 * progress bar from startValue to endValue, timed against the stars' delays. Invoke calls methods
 * by name as strings, so renaming PlayParticles or ShowPlayButton silently stops them from
 * running.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using PrineRex.Windows;

namespace PrineRex.Result
{
    public class ResultWindow : Window
    {
        [SerializeField] private ResultStars resultStars;
        [SerializeField] private ParticleSystem particles;
        [SerializeField] private Text levelName;
        [SerializeField] private GameObject continueVariant;
        [SerializeField] private GameObject restartVariant;
        [SerializeField] private GameObject starModuleGO;
        [SerializeField] private StarLevelProgress starLevelProgress;
        [SerializeField] private PlayStarLevelButton playStarLevelButton;
        [SerializeField] private GameObject wellDoneGO;
        [SerializeField] private GameObject doBetterGO;

        public void Initialize(string levelName, int stars, int totalStars, int startValue, int endValue, int totalValue, int starLevelID)
        {
            continueVariant.SetActive(stars >= totalStars);
            restartVariant.SetActive(stars < totalStars);
            particles.Stop();
            this.levelName.text = levelName;
            resultStars.SetAnimation(stars, totalStars);

            // Gives one star delay per gained point, so startValue 2, endValue 5 and starDelay 0.5
            // make a 1.5 second bar animation.
            float animationDuration = (endValue - startValue) * resultStars.starDelay;
            float animationDelay = resultStars.initDelay + 0.15f;
            starLevelProgress.AnimateProgress(startValue, endValue, totalValue, animationDuration, animationDelay);
            playStarLevelButton.levelID = starLevelID;
            // Fires once the last star should have appeared, for example 3 stars at 0.5 gives 1.5
            // seconds.
            Invoke("PlayParticles", stars * resultStars.starDelay);

            // With no stars or no total value the star module is hidden; otherwise the play button
            // appears only for a non-negative level ID.
            if(totalStars > 0 && totalValue > 0)
            {
                if(starLevelID >= 0)
                {
                    // Uses the same duration plus delay as the bar tween, so the swap happens as
                    // the bar finishes.
                    Invoke("ShowPlayButton", animationDuration + animationDelay);
                }
            }
            else
            {
                starModuleGO.SetActive(false);
            }

            wellDoneGO.SetActive(stars >= totalStars);
            doBetterGO.SetActive(stars < totalStars);
        }

        private void PlayParticles()
        {
            // Stopping first makes Play restart the effect from the beginning even if it is
            // already running.
            particles.Stop();
            particles.Play();
        }

        private void ShowPlayButton()
        {
            starLevelProgress.gameObject.SetActive(false);
            playStarLevelButton.gameObject.SetActive(true);
        }
    }
}
