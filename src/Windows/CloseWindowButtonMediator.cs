/*
 * On click, after the base class plays its sound, hides the button's parent window through
 * WindowModel.
 */
using PrineRex.Strange;

namespace PrineRex.Windows
{
    public class CloseWindowButtonMediator : TapButtonMediator<CloseWindowButton>
    {
        [Inject]
        private WindowModel windowModel;

        protected override void OnClick()
        {
            windowModel.Hide(view.ParentWindow);
        }
    }
}
