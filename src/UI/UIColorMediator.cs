/*
 * Keeps a UIColor view painted from the injected UIColorConfig. It applies the palette once on
 * register and again on each config change, and drops the subscription on remove.
 */
using PrineRex.Config;
using PrineRex.Strange;

namespace PrineRex.UI
{
    /// <summary>
    /// Applies the palette on register and again whenever the colour config changes.
    /// </summary>
    public class UIColorMediator : TapMediator<UIColor>
    {
        [Inject]
        private UIColorConfig uiColorConfig = null;

        public override void OnRegister()
        {
            uiColorConfig.OnChanged += OnConfigChanged;
            Apply();
        }

        public override void OnRemove()
        {
            uiColorConfig.OnChanged -= OnConfigChanged;
        }

        private void OnConfigChanged(AbstractConfig config)
        {
            Apply();
        }

        private void Apply()
        {
            // Colors is set before Apply, since the view reads its palette from it.
            view.Colors = uiColorConfig;
            view.Apply();
        }
    }
}
