using strange.extensions.mediation.impl;

namespace PrineRex.UI
{
    /// <summary>
    /// Colours a UI element from the palette. UIColorMediator sets Colors and calls Apply.
    /// </summary>
    public abstract class UIColor : View
    {
        public UIColorConfig Colors { get; set; }

        public abstract void Apply();
    }
}
