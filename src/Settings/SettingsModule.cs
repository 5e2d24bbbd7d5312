/*
 * Attaches mediators to the settings button and both sound toggles; this module does not override
 * Initialize.
 */
using PrineRex.Strange;

namespace PrineRex.Settings
{
    public class SettingsModule : ContextModule
    {
        public override void MapBindings()
        {
            mediationBinder.BindView<SettingsButton>().ToMediator<SettingsButtonMediator>();
            mediationBinder.BindView<SfxToggle>().ToMediator<SfxToggleMediator>();
            mediationBinder.BindView<MusicToggle>().ToMediator<MusicToggleMediator>();
        }
    }
}
