/*
 * Rater service whose methods do nothing, so no rater window is shown through it.
 */
using PrineRex.LevelPacks;
using PrineRex.Gameplay;
using PrineRex.Windows;

namespace PrineRex.Rater {
    public class NullRaterService : IRaterService
    {
        public void ShowRater()
        {
        }

        public void RateClicked()
        {
        }
    }
}
