using System.IO;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The result window after a win: its continue, restart and star level buttons.
    /// </summary>
    public class ResultTests
    {
        private const string OpenResult = "tap GameplayContinueButton\nwait 3\nshow\n";

        [Fact]
        public void WinWithAllStarsThenContinueLoadsTheNextLevel()
        {
            var output = ExampleRun.Run("win 3 3\n" + OpenResult + "tap ResultContinueButton\nwait 2\nshow");
            var shown = output.Of("show");
            Assert.Contains("ResultWindow(Clone)", shown);
            Assert.Contains("ContinueVariant", shown);
            Assert.DoesNotContain("RestartVariant", shown);
            Assert.Contains("WellDone", shown);
            Assert.Contains("Stars\n        Star1 sprite activeSprite\n        Star2 sprite activeSprite\n        Star3 sprite activeSprite\n", shown);
            Assert.Contains("LevelName \"1-1\"", shown);
            // The star bar: 0 to 3 of the 4 stars the first star level needs.
            Assert.Contains("intCounter \"3/4\"", shown);
            Assert.Contains("event GameStart {source=ResultContinue, packID=0, levelID=1,", output.Of("tap ResultContinueButton"));
            Assert.DoesNotContain("ResultWindow(Clone)", output.After("tap ResultContinueButton").Of("show"));
        }

        [Fact]
        public void WinWithFewerStarsThenRestartReloadsTheSameLevel()
        {
            var output = ExampleRun.Run("win 1 3\n" + OpenResult + "tap ResultContinueButton\ntap ResultRestartButton\nwait 2");
            var shown = output.Of("show");
            Assert.Contains("RestartVariant", shown);
            Assert.DoesNotContain("ContinueVariant", shown);
            Assert.Contains("DoBetter", shown);
            // The one star earned lights, the other two stay dark.
            Assert.Contains("Stars\n        Star1 sprite activeSprite\n        Star2\n        Star3\n", shown);
            Assert.Contains("no active ResultContinueButton", output.Of("tap ResultContinueButton"));
            Assert.Contains("event GameStart {source=ResultRestart, packID=0, levelID=0,", output.Of("tap ResultRestartButton"));
        }

        [Fact]
        public void WinReachingAStarLevelShowsItsPlayButtonWhichLoadsIt()
        {
            // 3 stars are short of the first star level (4), 6 reach it. Won, the star level gives no
            // star, so the bar to the next one (8) stays at 2 of 4.
            var output = ExampleRun.Run("win 3 3\n" + OpenResult + "tap PlayStarLevelButton\ntap ResultContinueButton\nwait 2\n"
                + "win 3 3\ntap GameplayContinueButton\nwait 4\ntap PlayStarLevelButton\nwait 2\nwin 3 3\n" + OpenResult);
            Assert.Contains("no active PlayStarLevelButton", output.Of("tap PlayStarLevelButton"));
            Assert.Contains("StarLevelProgress", output.Of("show"));
            var play = output.After("wait 4").Of("tap PlayStarLevelButton");
            Assert.Contains("event GameStart {source=ResultPlayStar, packID=666, levelID=0,", play);
            var starLevelWon = output.After("wait 4").Of("show");
            Assert.Contains("LevelName \"★-1\"", starLevelWon);
            Assert.Contains("intCounter \"2/4\"", starLevelWon);
            Assert.DoesNotContain("PlayStarLevelButton", starLevelWon);
        }

        [Fact]
        public void ContinueAfterTheLastLevelOfTheLastPackShowsTheLevelPacksTab()
        {
            // Every level done but the last one of the last pack; the rater has had its try.
            var prefs = ExampleRun.NewPrefsFile();
            File.WriteAllText(prefs, "{\"Rater.TryCount\": 1, \"LevelPacks.Save\": \"{\\\"packs\\\":["
                + "{\\\"levels\\\":[{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":3}]},"
                + "{\\\"levels\\\":[{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":3}]},"
                + "{\\\"levels\\\":[{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":-1}]}]}\"}");
            // With every pack unlocked, the start loads the last pack's current level.
            var output = ExampleRun.Run("win 3 3\n" + OpenResult + "tap ResultContinueButton\nwait 2\nshow", prefs);
            Assert.Contains("event GameStart {source=AppStart, packID=2, levelID=3,", output);
            Assert.DoesNotContain("event GameStart", output.Of("tap ResultContinueButton"));
            var shown = output.After("tap ResultContinueButton").Of("show");
            Assert.Contains("LevelPacks (in view)", shown);
            Assert.Contains("LevelPacksToggle [on]", shown);
            Assert.DoesNotContain("ResultWindow(Clone)", shown);
        }
    }
}
