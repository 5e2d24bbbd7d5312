/*
 * Registers with BackManager while enabled and removes itself when disabled. A back action becomes
 * a click on this object's TapButton, but only while that button is interactable.
 */
using UnityEngine;
using PrineRex.Strange;
using PrineRex.Utils.Extensions;

namespace PrineRex.Back
{
	[RequireComponent(typeof(TapButton))]
	public class BackHandler : MonoBehaviour
	{
		public virtual void Back()
		{
			if (TapButton.Interactable)
				TapButton.OnClick.Dispatch();
		}
	
		private void OnEnable()
		{
			BackManager.RegisterHandler(this);
		}

		private void OnDisable()
		{
			BackManager.RemoveHandler(this);
		}
	
		private TapButton TapButton => GetComponent<TapButton>();

		private int GetAbsoluteDepth()
		{
			return GetComponent<CanvasRenderer>().absoluteDepth;
		}

		public static int Compare(BackHandler h1, BackHandler h2)
		{
			// Puts deeper handlers first: depths 3 for h1 and 5 for h2 give 2, so the depth-5
			// handler sorts before the other.
			return h2.GetAbsoluteDepth() - h1.GetAbsoluteDepth();
		}
	}
}
