using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.Utils.UI
{
    /// <summary>
    /// A button that opens its Url when clicked.
    /// </summary>
    public class UrlButton : TapButton
    {
        [SerializeField] private string url;

        public string Url
        {
            get { return url; }
        }

        protected override void Awake()
        {
            OnClick += () => Application.OpenURL(url);
            base.Awake();
        }
    }
}
