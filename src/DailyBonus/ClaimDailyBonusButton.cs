/*
 * A close-window button type with no members of its own; the claim mediator binds to it.
 */
using PrineRex.Windows;

namespace PrineRex.DailyBonus
{
public class ClaimDailyBonusButton : CloseWindowButton
{
    
}
}
