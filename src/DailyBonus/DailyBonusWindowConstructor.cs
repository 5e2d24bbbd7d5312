/*
 * Fills a daily bonus window with the model's pending reward, the display object the factory
 * builds for it, the total day count and the UI accent colour.
 */
using JetBrains.Annotations;
using PrineRex.UI;
using PrineRex.Windows;

namespace PrineRex.DailyBonus
{
    [UsedImplicitly]
    public class DailyBonusWindowConstructor : IWindowConstructor<DailyBonusWindow>
    {
        [Inject]
        private DailyBonusModel dailyBonusModel = null;

        [Inject]
        private UIColorConfig uiColorConfig = null;

        [Inject]
        private DailyBonusRewardFactory rewardFactory = null;
        
        public void Construct(DailyBonusWindow window)
        {
            // GetReward also caches the reward the claim button later grants. data.day is then
            // read, so this needs a bonus to be available.
            var data = dailyBonusModel.GetReward();
            var rewardTransform = rewardFactory.CreateReward(data);
            window.SetData(data.day, dailyBonusModel.TotalDays, rewardTransform, uiColorConfig.accentColor1);
        }
    }
}
