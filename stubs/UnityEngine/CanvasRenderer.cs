// Stand-in for Unity's UnityEngine.CanvasRenderer (the engine is not rebuilt here).
namespace UnityEngine
{
    public class CanvasRenderer : Component
    {
        /// <summary>
        /// Draw order: this renderer's place in a depth-first walk of the scene's roots and their
        /// children, counting renderers only; later is drawn on top. -1 when not in the scene.
        /// </summary>
        public int absoluteDepth
        {
            get
            {
                int depth = 0;
                foreach (GameObject root in Host.Roots)
                {
                    if (Find(root.transform, ref depth))
                        return depth;
                }
                return -1;
            }
        }

        private bool Find(Transform node, ref int depth)
        {
            CanvasRenderer renderer = node.GetComponent<CanvasRenderer>();
            if (renderer == this)
                return true;
            if (renderer != null)
                depth++;

            for (int i = 0; i < node.childCount; i++)
            {
                if (Find(node.GetChild(i), ref depth))
                    return true;
            }
            return false;
        }
    }
}
