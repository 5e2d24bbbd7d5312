/*
 * Toggles the hint when WasHintActivated is set or a hint can be spent, and otherwise opens the
 * no-hints window. The spending check goes through the economy model, so a toggle that needs a
 * hint saves the lowered count first.
 */
using PrineRex.Economy;
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.Gameplay
{
    public class ToggleHintCommand : TapCommand
    {
        [Inject] 
        private EconomyModel economyModel = null;

        [Inject] 
        private HintsModel hintsModel = null;
        
        [Inject]
        private WindowFactory windowFactory = null;

        public override void Execute()
        {
            // When this is true the toggle charges nothing. Otherwise one hint is consumed first,
            // and with zero hints the window opens instead.
            if (hintsModel.WasHintActivated)
            {
                hintsModel.ToggleHint();
            }
            else if (economyModel.TryUseHint())
            {
                hintsModel.ToggleHint();
            }
            else
            {
                windowFactory.CreateWindow<NoHints.NoHintsWindow>().Show(0f);
            }
        }
    }
}
