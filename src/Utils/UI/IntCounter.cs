/*
 * Writes both counts into the sibling Text as "value1/value2" whenever either property is set. For
 * example, Value1 = 3 and then Value2 = 10 shows "3/10".
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Utils.UI
{
    /// <summary>
    /// Shows "Value1/Value2" in its Text.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class IntCounter : MonoBehaviour
    {
        private int value1;
        private int value2;

        public int Value1
        {
            get { return value1; }
            set { value1 = value; Refresh(); }
        }

        public int Value2
        {
            get { return value2; }
            set { value2 = value; Refresh(); }
        }

        private void Refresh()
        {
            // Until a setter runs, the Text keeps whatever text it already had.
            GetComponent<Text>().text = value1 + "/" + value2;
        }
    }
}
