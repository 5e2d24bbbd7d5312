/*
 * Binds three view types to one mediator class, UIColorMediator, which applies the palette to each
 * of them.
 */
using PrineRex.Strange;

namespace PrineRex.UI
{
    public class UIModule : ContextModule
    {
        public override void MapBindings()
        {
            mediationBinder.BindView<GraphicColor>().ToMediator<UIColorMediator>();
            mediationBinder.BindView<TabToggleColor>().ToMediator<UIColorMediator>();
            mediationBinder.BindView<TapToggleColor>().ToMediator<UIColorMediator>();
        }
    }
}
