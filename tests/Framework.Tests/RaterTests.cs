/*
 * Runs the example on scripted input and checks when the rater window appears. In the first test,
 * it does not appear on the first two wins, appears on the third, and is gone once rate opens the
 * store page. The second test seeds a save with three levels done and shares one prefs file across
 * two runs, so the window shows once in total.
 */
using System.IO;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The rater window: shown on a win once minLevelsCompleted (3) levels are done, at most
    /// maxTryCount (1) times.
    /// </summary>
    public class RaterTests
    {
        /// <summary>
        /// Wins with 3 of 3 stars, passes both result continue buttons and waits, so the next level
        /// has loaded before the next win.
        /// </summary>
        private const string WinAndContinue = "win 3 3\ntap GameplayContinueButton\nwait 3\ntap ResultContinueButton\nwait 2\n";

        [Fact]
        public void AfterEnoughWinsTheRaterShowsAndRateOpensTheStorePage()
        {
            var output = ExampleRun.Run(WinAndContinue + WinAndContinue + "win 3 3\nshow\ntap RateButton\nshow");
            // The win that completes the third level counts itself.
            var wins = output.Split("> win 3 3\n");
            // Splitting on the echoed command leaves the boot output in wins[0] and each win's
            // output in wins[1] to wins[3], in order.
            Assert.DoesNotContain("RaterWindowShow", wins[1]);
            Assert.DoesNotContain("RaterWindowShow", wins[2]);
            // Only the text up to the next echoed command counts, so the show must come from the
            // win itself.
            Assert.Contains("event RaterWindowShow", wins[3].Substring(0, wins[3].IndexOf("\n> ")));
            Assert.Contains("RaterWindow(Clone)", output.Of("show"));
            Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.puzzle", output.Of("tap RateButton"));
            Assert.DoesNotContain("RaterWindow(Clone)", output.After("tap RateButton").Of("show"));
        }

        [Fact]
        public void ShowsNoMoreThanMaxTryCountTimesEvenAfterARestart()
        {
            var prefs = ExampleRun.NewPrefsFile();
            // The first pack already has three 3-star levels, so the very first win meets the
            // level count.
            File.WriteAllText(prefs, "{\"LevelPacks.Save\": \"{\\\"packs\\\":[{\\\"levels\\\":[{\\\"stars\\\":3},{\\\"stars\\\":3},{\\\"stars\\\":3}]}]}\"}");
            // Back closes the rater before show, and the second win in the same run must not
            // reopen it.
            var first = ExampleRun.Run("win 3 3\nback\nwait 1\nshow\nwin 3 3", prefs);
            Assert.Contains("event RaterWindowShow", first.Of("win 3 3"));
            Assert.DoesNotContain("RaterWindow(Clone)", first.Of("show"));
            Assert.DoesNotContain("RaterWindowShow", first.After("show"));
            // The try count saved by the first run carries over through the shared prefs file, and
            // GameEnd proves the win still ran.
            var second = ExampleRun.Run("win 3 3", prefs);
            Assert.Contains("event GameEnd", second.Of("win 3 3"));
            Assert.DoesNotContain("RaterWindowShow", second);
        }
    }
}
