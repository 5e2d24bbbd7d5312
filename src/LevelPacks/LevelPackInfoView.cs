/*
 * Displays a level pack's summary card: number, title, level counter with progress bar, stars and
 * background color. SetData must run first. It sets the pack number that PackID reads back and the
 * level total that the progress bar divides by. The star pack setting decides how the later lock
 * and color updates behave.
 */
using PrineRex.Strange;
using PrineRex.Utils.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    public class LevelPackInfoView : TapView
    {
        [SerializeField] private LevelPackNumber levelPackNumber;
        [SerializeField] private Text title;
        [SerializeField] private IntCounter levelsCounter;
        [SerializeField] private LevelPackStars stars;
        [SerializeField] private Image background, progressBar;
        [SerializeField] private Color starColor = Color.white;
        [SerializeField] private Color disabledColor = Color.white;
        private Color backgroundColor;

        private bool isStarPack;

        public int PackID
        {
            // The card stores the one-based pack number, so pack 0 shows as 1 and is read back as
            // 0.
            get { return levelPackNumber.GetNumber() - 1; }
        }

        public void SetData(int packID, string title, int totalLevels, int totalStars, Color backgroundColor, bool isStarPack)
        {
            levelPackNumber.SetNumber(packID + 1);
            this.title.text = title;
            levelsCounter.Value2 = totalLevels;
            stars.SetTotalStars(totalStars);
            // Kept so SetUnlocked can restore the pack's own color after it has shown the disabled
            // color.
            this.backgroundColor = backgroundColor;

            SetStarPack(isStarPack);
        }

        private void SetStarPack(bool isStarPack)
        {
            this.isStarPack = isStarPack;

            levelPackNumber.SetStarPackMode(isStarPack, starColor);

            title.color = isStarPack ? starColor : Color.white;
            levelsCounter.GetComponent<Text>().color = isStarPack ? starColor : Color.white;

            if (isStarPack)
            {
                // A star pack's background stays white and is not changed by SetUnlocked.
                background.color = Color.white;
            }

            var progressBarColor = isStarPack ? Color.black : Color.white;
            // A dark bar at 15% alpha on a star pack, otherwise a light bar at 30%.
            progressBarColor.a = isStarPack ? 0.15f : 0.3f;
            this.progressBar.color = progressBarColor;
        }

        public void SetLevelsCompleted(int numLevels)
        {
            levelsCounter.Value1 = numLevels;

            // Fraction of levels completed. For example, 3 of 12 fills 0.25 of the bar. It uses
            // the total from SetData.
            progressBar.fillAmount = (float)numLevels / (float)levelsCounter.Value2;
        }

        public void SetStarsCollected(int numStars)
        {
            stars.SetStars(numStars);
        }

        public void SetUnlocked(bool unlocked)
        {
            stars.SetUnlocked(unlocked);
            levelPackNumber.SetUnlocked(unlocked);

            if (!isStarPack)
            {
                background.color = unlocked ? backgroundColor : disabledColor;
            }
        }

        public void SetActive(bool active)
        {
            levelPackNumber.SetActive(active);
        }
    }
}
