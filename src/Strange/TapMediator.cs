using strange.extensions.mediation.impl;

namespace PrineRex.Strange
{
    /// <summary>
    /// The view is injected before OnRegister, so it is still null in Awake and the first OnEnable.
    /// </summary>
    public class TapMediator<TView> : Mediator where TView : View
    {
        [Inject] protected TView view;
    }
}
