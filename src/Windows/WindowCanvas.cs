using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Scene object holding the transform that new windows are parented to.
    /// </summary>
    public class WindowCanvas : MonoBehaviour
    {
        [SerializeField] private Transform windowParent;

        public Transform WindowParent => windowParent;
    }
}
