/*
 * Holds two analytics enums, one for where no-ads was turned on and one for what started a game.
 */
namespace PrineRex.Analytics
{
    public enum NoAdsSource 
    {
        Auto,
        Market,
        Settings
    }

    public enum GameStartSource
    {
        AppStart,
        LevelButton,
        GameplayRestart,
        ResultRestart,
        ResultContinue,
        ResultPlayStar
    }
}
