using strange.extensions.mediation.impl;

namespace PrineRex.Tab
{
    /// <summary>
    /// A tab's screen under the ScreenContainer. TabModel activates the shown tab's view and
    /// deactivates the others.
    /// </summary>
    public class TabView : View
    {
        public TabType tabType;

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }
    }
}
