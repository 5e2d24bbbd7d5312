// Stand-in for Unity's UnityEngine.UI.LayoutRebuilder (the engine is not rebuilt here).
namespace UnityEngine.UI
{
    public static class LayoutRebuilder
    {
        /// <summary>
        /// Runs the layout pass for the rect at once: its self controllers lay out horizontally,
        /// then vertically.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            var controllers = rect.GetComponents<ILayoutSelfController>();
            foreach (var controller in controllers)
                controller.SetLayoutHorizontal();
            foreach (var controller in controllers)
                controller.SetLayoutVertical();
        }
    }
}
