using UnityEngine;

namespace PrineRex.Utils.ReorderableList
{
    /// <summary>
    /// Marks a ReorderableArray field to be drawn as a reorderable list in the editor.
    /// </summary>
    public class ReorderableAttribute : PropertyAttribute
    {
    }
}
