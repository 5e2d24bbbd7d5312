/*
 * Decides whether cross-promo may appear, chooses which game fills a placement, and records clicks
 * and the last interstitial day in a JSON save under "CrossPromo.Save". Init must run before any
 * other call. It builds both randomizers over the injected config and save, picks one by the
 * config's random mode, and starts loading images for every game not yet clicked. A config change
 * reloads images but does not pick the randomizer again.
 */
using System;
using JetBrains.Annotations;
using PrineRex.Config;
using PrineRex.LevelPacks;
using PrineRex.Utils.Structures;
using PrineRex.Windows;

namespace PrineRex.CrossPromo
{
    [UsedImplicitly]
    public class CrossPromoModel : JSONSave<CrossPromoSave>
    {
        [Inject] private CrossPromoConfig config { get; set; }
        [Inject] private LevelPacksModel levelPacksModel { get; set; }
        [Inject] private WindowFactory windowFactory { get; set; }

        private ICrossPromoRandomizer sameForAll;
        private ICrossPromoRandomizer randomPerPlacement;
        private ICrossPromoRandomizer randomizer;

        public CrossPromoModel() : base("CrossPromo.Save")
        {
        }
        
        #region Init
        
        public void Init()
        {
            // Both randomizers receive the same config and save objects, so they see later clicks
            // without being rebuilt.
            sameForAll = new CrossPromoRandomizer.SameForAll(config, save);
            randomPerPlacement = new CrossPromoRandomizer.RandomPerPlacement(config, save);

            config.OnChanged += OnConfigChanged;
            
            RefreshRandomizer();
            LoadImages();
        }
        
        #endregion

        public CrossPromoData GetData()
        {
            // Delegates to the randomizer chosen in RefreshRandomizer. A null result means no
            // ready, unclicked game could be drawn.
            return randomizer.GetData();
        }
        
        public void SetClicked(CrossPromoData data)
        {
            save.SetClicked(data.gameName);
            Save();
        }
        
        /// <summary>
        /// The interstitial has three extra gates: it has not been shown today, enough levels are
        /// completed, and the placement is enabled. Every placement then needs at least one game
        /// whose images are loaded, which has not been clicked, and whose weight is above zero.
        /// </summary>
        public bool CanShow(CrossPromoPlacement placement)
        {
            if (placement == CrossPromoPlacement.Interstitial)
            {
                // showDay holds a day-of-year value from 1 to 366, written by TryShowInterstitial.
                if (save.showDay == CurrentDayOfYear)
                {
                    return false;
                }
                
                if (levelPacksModel.NumCompletedLevels() < config.minLevelsCompleted)
                {
                    return false;
                }

                if (!config.IsPlacementEnabled(placement))
                {
                    return false;
                }
            }
            
            // Non-interstitial placements skip the three checks above and start here.
            foreach (CrossPromoData data in config.datas)
            {
                if (!data.IsReady)
                {
                    continue;
                }
                
                if (!save.IsClicked(data.gameName) && data.weight > 0)
                {
                    return true;
                }
            }
            
            return false;
        }

        public bool TryShowInterstitial()
        {
            if (!CanShow(CrossPromoPlacement.Interstitial))
            {
                return false;
            }

            CrossPromoWindow window = windowFactory.CreateWindow<CrossPromoWindow>();
            window.Show(0f);
            
            // Storing today's day after showing makes CanShow reject the interstitial for the rest
            // of that day.
            save.showDay = CurrentDayOfYear;
            Save();

            return true;
        }

        private void OnConfigChanged(AbstractConfig config)
        {
            // randomMode is read only through RefreshRandomizer in Init, so a changed mode is not
            // picked up here.
            LoadImages();
        }

        private void RefreshRandomizer()
        {
            switch (config.randomMode)
            {
                case CrossPromoRandomMode.RandomPerPlacement: 
                    randomizer = randomPerPlacement;
                    break;
                case CrossPromoRandomMode.SameForAll: 
                    randomizer = sameForAll;
                    break;
            }
        }

        /// <summary>
        /// Clicked games are skipped because they are never offered again. Each callback writes its
        /// sprite into the shared data object, which is what lets IsReady turn true.
        /// </summary>
        private void LoadImages()
        {
            foreach (CrossPromoData data in config.datas)
            {
                if (save.IsClicked(data.gameName))
                {
                    continue;
                }
                
                ImageCache.Load(data.interstitial.imageUrl, sprite => data.interstitial.image = sprite);
                ImageCache.Load(data.banner.imageUrl, sprite => data.banner.image = sprite);
            }
        }
        
        /// <summary>
        /// Uses the local date, so the value runs from 1 to 366.
        /// </summary>
        private static int CurrentDayOfYear => DateTime.Now.DayOfYear;
    }
}
