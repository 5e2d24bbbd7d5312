/*
 * Mirrors the hints model to the API, dispatching HintsActivated or HintsDeactivated according to
 * IsHintActive when the command runs.
 */
using PrineRex.Api;
using PrineRex.Strange;
using PrineRex.Utils.Extensions;

namespace PrineRex.Gameplay
{
    public class DispatchTApiHintCommand : TapCommand
    {
        [Inject]
        private HintsModel hintsModel = null;

        public override void Execute()
        {
            if (hintsModel.IsHintActive)
            {
                TApi.HintsActivated.Dispatch();
            }
            else
            {
                TApi.HintsDeactivated.Dispatch();
            }
        }
    }
}
