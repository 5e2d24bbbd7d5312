/*
 * Calls Application.Quit on click, which Unity ignores in the editor.
 */
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.QuitGame {
    public class CloseAppButtonMediator : TapButtonMediator<CloseAppButton>
    {
        protected override void OnClick()
        {
            Application.Quit();
        }
    }
}
