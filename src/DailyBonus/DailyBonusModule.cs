/*
 * Binds the daily-bonus model as a singleton, the reward factory found in the loaded scene, and
 * the claim button's mediator.
 */
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.DailyBonus
{
    public class DailyBonusModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<DailyBonusModel>().ToSingleton();
            // FindObjectOfType runs while bindings are mapped, so the factory must already be in
            // the scene. If none is found, null is bound.
            injectionBinder.Bind<DailyBonusRewardFactory>().ToValue(Object.FindObjectOfType<DailyBonusRewardFactory>());
            
            mediationBinder.BindView<ClaimDailyBonusButton>().ToMediator<ClaimDailyBonusButtonMediator>();
        }
    }
}
