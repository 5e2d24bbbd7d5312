/*
 * Decides whether the player is still in the tutorial: true while the current pack is 0 and its
 * current level is below the count of leading tutorial levels. Init must be called to compute the
 * flag and start listening for gameplay loads, after each of which it is recomputed.
 * FTUERefreshSignal fires only on the change from tutorial to non-tutorial.
 */
using JetBrains.Annotations;
using PrineRex.Gameplay;
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.FTUE
{
    [UsedImplicitly]
    public class FTUEModel
    {
        [Inject]
        private LevelPacksModel levelPacksModel = null;

        [Inject]
        private LevelPacksConfig levelPacksConfig = null;

        [Inject]
        private GameplayLoadedSignal gameplayLoaded = null;
        
        [Inject]
        private FTUERefreshSignal ftueRefresh = null;

        private bool isFTUE;
    
        public void Init()
        {
            gameplayLoaded.AddListener(OnGameplayLoaded);
            isFTUE = CalculateFTUE();
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            var wasFTUE = isFTUE;
            isFTUE = CalculateFTUE();
            // Only the change from true to false is announced, so the dispatched value is always
            // false.
            if (wasFTUE && !isFTUE)
            {
                ftueRefresh.Dispatch(isFTUE);
            }
        }

        private bool CalculateFTUE()
        {
            if (levelPacksModel.CurrentPack() > 0)
            {
                return false;
            }
            if (levelPacksModel.CurrentLevel(0) < NumFTUELevels)
            {
                return true;
            }
            return false;
        }
        
        public bool IsFTUE => isFTUE;

        /// <summary>
        /// Counts the tutorial levels at the start of pack 0 as the index of its first non-tutorial
        /// level; tutorial, tutorial, normal gives 2. With no packs, or with every level a
        /// tutorial, it returns 0, and the tutorial flag is then false.
        /// </summary>
        public int NumFTUELevels
        {
            get
            {
                if (levelPacksConfig.NumPacks == 0)
                {
                    return 0;
                }
                var packConfig = levelPacksConfig.GetPack(0);
                for (var i = 0; i < packConfig.NumLevels; ++i)
                {
                    if (!packConfig.GetLevel(i).isTutorial)
                    {
                        return i;
                    }
                }
                return 0;
            }
        }
    }
}
