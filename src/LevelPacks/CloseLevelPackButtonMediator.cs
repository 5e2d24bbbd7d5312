/*
 * On tap, dispatches the shared HideLevelPackSignal with no arguments and leaves the hiding to its
 * listeners.
 */
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
	public class CloseLevelPackButtonMediator : TapButtonMediator<CloseLevelPackButton>
	{
		[Inject] private HideLevelPackSignal hideLevelPack;

		protected override void OnClick()
		{
			hideLevelPack.Dispatch();
		}
	}
}
