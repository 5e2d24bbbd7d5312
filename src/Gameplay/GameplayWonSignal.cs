/*
 * Declares the win signal carrying GameplayWinData and the star level progress record that
 * SaveLevelCompletedCommand attaches to it.
 */
using PrineRex.Strange;

namespace PrineRex.Gameplay
{
    public class GameplayWonSignal : TapSignal<GameplayWinData>
    {
    }
    
    public class StarLevelWinData
    {
        /// <summary>
        /// Stays -1 unless the win reaches a new star level.
        /// </summary>
        public int starLevelID = -1;
        
        public int startValue;

        public int endValue;
        
        public int totalValue;
    }
}
