/*
 * Tells apart the two kinds of daily bonus reward: hints or a skin.
 */
namespace PrineRex.DailyBonus
{
    public enum DailyBonusRewardType
    {
        Hints,
        Skin
    }
}
