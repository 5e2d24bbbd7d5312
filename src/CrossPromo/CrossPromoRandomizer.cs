/*
 * Two strategies for choosing a promoted game. Both draw from a weighted pool of ready, unclicked
 * games that is rebuilt on each draw. SameForAll keeps its pick until that game is clicked, so
 * every placement shows the same game; RandomPerPlacement draws anew on every call.
 */
using PrineRex.Utils.Math;

namespace PrineRex.CrossPromo
{
    public static class CrossPromoRandomizer
    {
        public abstract class BaseCrossPromoRandomizer : ICrossPromoRandomizer
        {
            protected readonly CrossPromoConfig config;
            protected readonly CrossPromoSave save;

            public abstract CrossPromoData GetData();

            protected BaseCrossPromoRandomizer(CrossPromoConfig config, CrossPromoSave save)
            {
                this.config = config;
                this.save = save;
            }

            /// <summary>
            /// Each ready, unclicked game is added with its own weight. When the randomizer reports
            /// it cannot draw, null is returned, and callers treat that as nothing to show.
            /// </summary>
            protected CrossPromoData GetRandomData()
            {
                ModularRandomizer<CrossPromoData> randomizer = new ModularRandomizer<CrossPromoData>();
                foreach (CrossPromoData data in config.datas)
                {
                    if (!data.IsReady)
                    {
                        continue;
                    }
                    
                    if (!save.IsClicked(data.gameName) && 
                        data.interstitial.image != null && 
                        data.banner.image != null)
                    {
                        randomizer.Add(data, 1, data.weight);
                    }
                }
                
                randomizer.Initialize();
                
                if (!randomizer.CanRandomize())
                {
                    return null;
                }

                return randomizer.GetRandom();
            }
        }
        
        public class SameForAll : BaseCrossPromoRandomizer
        {
            private CrossPromoData currentData;

            public SameForAll(CrossPromoConfig config, CrossPromoSave save) : base(config, save)
            {
            }
            
            public override CrossPromoData GetData()
            {
                // A null pick is retried on every call, so a game can appear once its images have
                // loaded; a clicked pick is replaced with a fresh draw.
                if (currentData == null || save.IsClicked(currentData.gameName))
                {
                    currentData = GetRandomData();
                }
                
                return currentData;
            }
        }
        
        public class RandomPerPlacement : BaseCrossPromoRandomizer
        {
            public RandomPerPlacement(CrossPromoConfig config, CrossPromoSave save) : base(config, save)
            {
            }
            
            public override CrossPromoData GetData()
            {
                // Each call may return a different game, so two placements on screen can show
                // different games.
                return GetRandomData();
            }
        }
    }
}
