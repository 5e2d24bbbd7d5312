/*
 * Converts Value to a Roman numeral and writes it into the sibling Text each time Value is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Utils.UI
{
    /// <summary>
    /// Shows Value as a Roman numeral in its Text.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class RomanInt : MonoBehaviour
    {
        /// <summary>
        /// These are paired tables, largest first, and they include the subtractive pairs, so 4
        /// becomes IV.
        /// </summary>
        private static readonly int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        [SerializeField] private int value;

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                var roman = string.Empty;
                // The loop is greedy: each value is taken while it fits. For example, 1994 gives
                // M, CM, XC, IV, which is MCMXCIV. Zero or a negative number leaves the text
                // empty.
                for (int i = 0, rest = value; i < values.Length; ++i)
                {
                    for (; rest >= values[i]; rest -= values[i])
                        roman += numerals[i];
                }
                GetComponent<Text>().text = roman;
            }
        }
    }
}
