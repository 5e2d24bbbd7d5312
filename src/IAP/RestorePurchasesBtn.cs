/*
 * Tap button view that RestorePurchasesBtnMediator attaches its restore behaviour to.
 */
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.IAP
{
	public class RestorePurchasesBtn: TapButton
	{
	}
}
