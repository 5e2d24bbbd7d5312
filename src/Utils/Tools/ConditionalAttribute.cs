using UnityEngine;

namespace PrineRex.Utils.Tools
{
    /// <summary>
    /// The editor shows the field only while the named bool field is true.
    /// </summary>
    public class ConditionalAttribute : PropertyAttribute
    {
        public readonly string condition;

        public ConditionalAttribute(string condition)
        {
            this.condition = condition;
        }
    }
}
