/*
 * Tap button view whose taps CloseLevelPackButtonMediator turns into the hide pack signal.
 */
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
	public class CloseLevelPackButton : TapButton
	{
	}
}
