using System;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Issue 19 jobs 1 (start) and 11 (FTUE), through the example as a player starts it.
    /// </summary>
    public class StartTests
    {
        /// <summary>Wins both tutorial levels (1-1, 1-2) and goes on to 1-3 through the result window.</summary>
        internal const string PastTutorials =
            "win 1 1\ntap GameplayContinueButton\ntap ResultContinueButton\nwait 1\n" +
            "win 1 1\ntap GameplayContinueButton\ntap ResultContinueButton\nwait 1\n";

        [Fact]
        public void Start_LogsAppStart_ShowsGameplayTab_LoadsLevel_PlaysMusic()
        {
            var output = ExampleRun.Run("show");
            var start = output.Substring(0, output.IndexOf("> show", StringComparison.Ordinal));
            var appStart = start.IndexOf("[Firebase] event AppStart {}", StringComparison.Ordinal);
            Assert.True(appStart >= 0);
            Assert.True(start.IndexOf("[Firebase] event GameStart {source=AppStart, packID=0, levelID=0,", StringComparison.Ordinal) > appStart);
            var screen = output.Of("show");
            Assert.Contains("ScreenContainer pos (-1080, 0)\n", screen);
            Assert.Contains("    Gameplay (in view)\n", screen);
            Assert.Contains("LevelNumber \"1-1\"", screen);
            Assert.Contains("audio: Music (loop)", screen);
            // A fresh install counts today as claimed; the loader has hidden again once the level loaded.
            Assert.DoesNotContain("DailyBonusWindow", screen);
            Assert.DoesNotContain("AsyncLoaderWindow", screen);
        }

        [Fact]
        public void TabBar_HiddenOnTutorialLevels_ShowsOnceTheyAreDone_AndAtTheNextStart()
        {
            var prefs = ExampleRun.NewPrefsFile();
            var output = ExampleRun.Run("show\nwin 1 1\ntap GameplayContinueButton\ntap ResultContinueButton\nwait 1\nshow\n" +
                "win 1 1\ntap GameplayContinueButton\ntap ResultContinueButton\nwait 1\nshow", prefs);
            Assert.Contains("  TabBar pos (0, -600)\n", output.Of("show"));
            // Still a tutorial on the second level.
            var second = output.After("wait 1");
            Assert.Contains("LevelNumber \"1-2\"", second.Of("show"));
            Assert.Contains("  TabBar pos (0, -600)\n", second.Of("show"));
            var third = second.After("wait 1");
            Assert.Contains("LevelNumber \"1-3\"", third.Of("show"));
            Assert.Contains("  TabBar\n", third.Of("show"));

            Assert.Contains("  TabBar\n", ExampleRun.Run("show", prefs).Of("show"));
        }
    }
}
