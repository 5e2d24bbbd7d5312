using PrineRex.Windows;

namespace PrineRex.Result
{
    /// <summary>
    /// Plays the star level that the win reached; ResultWindow sets levelID and shows the button.
    /// </summary>
    public class PlayStarLevelButton : CloseWindowButton
    {
        public int levelID;
    }
}
