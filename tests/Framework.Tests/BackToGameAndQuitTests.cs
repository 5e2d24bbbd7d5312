/*
 * Runs the example through ExampleRun with scripted input and checks its printed output for the
 * back-to-game prompt and the quit window. Each test sends one string of tap, wait and show lines,
 * then cuts the output with After and Of into the part that follows or belongs to one echoed line.
 * The second test passes one prefs file to two separate runs, so the prompt's limit carries from
 * the first process into the second.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Back to game (the prompt after leaving the gameplay tab) and quitting, through the example.
    /// </summary>
    public class BackToGameAndQuitTests
    {
        /// <summary>
        /// The analytics line printed each time the prompt appears; counting it gives the number of
        /// prompts in a run.
        /// </summary>
        private const string Shown = "[Firebase] event BackToGameShow";

        /// <summary>
        /// The text is escaped so the square brackets in Shown match literally instead of as a
        /// regex character class.
        /// </summary>
        private static int Count(string text, string what) => Regex.Matches(text, Regex.Escape(what)).Count;

        [Fact]
        public void LeavingGameplayShowsThePromptAfterThreeSecondsItsButtonReturnsAndCloseHides()
        {
            // Tab #1 leads to LevelPacks and tab #3 to Marketplace, as the tab values in the
            // events show.
            var output = ExampleRun.Run("tap TabToggle#1\nwait 2\nshow\nwait 1\nshow\ntap BackToGameButton\nshow\n" +
                                        "tap TabToggle#3\nwait 3\ntap CloseBackToGameButton\nshow");
            // Everything before the "wait 1" echo covers only two seconds away, too early for the
            // prompt.
            Assert.DoesNotContain(Shown, output.Substring(0, output.IndexOf("> wait 1\n")));
            Assert.Contains("  BackToGame pos (0, -300) (transparent)\n", output.Of("show"));
            // The third second passes during "wait 1", so the show event is logged there, tagged
            // with the tab that was open.
            Assert.Contains("[Firebase] event BackToGameShow {tab=LevelPacks}", output.Of("wait 1"));
            Assert.Contains("  BackToGame\n", output.After("wait 1").Of("show"));
            Assert.Contains("event BackToGameClick {tab=LevelPacks}", output.Of("tap BackToGameButton"));
            // Of takes the first "show" after the tap, which is the screen right after returning.
            var back = output.After("tap BackToGameButton").Of("show");
            Assert.Contains("    Gameplay (in view)", back);
            Assert.Contains("GameplayToggle [on]", back);
            Assert.Contains("  BackToGame pos (0, -300) (transparent)\n", back);

            Assert.Contains("event BackToGameShow {tab=Marketplace}", output.Of("wait 3"));
            Assert.Contains("event BackToGameClose {tab=Marketplace}", output.Of("tap CloseBackToGameButton"));
            var closed = output.After("tap CloseBackToGameButton").Of("show");
            Assert.Contains("  BackToGame pos (0, -300) (transparent)\n", closed);
            Assert.Contains("    Marketplace (in view)", closed);
        }

        /// <summary>
        /// Trace: the first run cancels twice, once by going back to #2 and once by moving on to
        /// #3, then shows twice (counts 1 and 2). The second run shows once (count 3), and its
        /// later full wait of 10 s shows nothing.
        /// </summary>
        [Fact]
        public void OnlyAFullThreeSecondsAwayFromGameplayCountsAndTheLimitOfThreeHoldsAcrossRestarts()
        {
            var prefs = ExampleRun.NewPrefsFile();
            // Back within 3 s, or moving on to another tab, cancels the prompt; cancelled ones do not count.
            var first = ExampleRun.Run("tap TabToggle#1\nwait 2\ntap TabToggle#2\nwait 5\n" +
                                       "tap TabToggle#1\nwait 2\ntap TabToggle#3\nwait 5\n" +
                                       "tap TabToggle#2\ntap TabToggle#1\nwait 3\ntap TabToggle#2\ntap TabToggle#3\nwait 3", prefs);
            Assert.Equal(2, Count(first, Shown));
            var second = ExampleRun.Run("tap TabToggle#1\nwait 3\ntap TabToggle#2\ntap TabToggle#3\nwait 10", prefs);
            Assert.Equal(1, Count(second, Shown));
            // The one prompt of the second run lands in its first full wait.
            Assert.Contains(Shown, second.Of("wait 3"));
        }

        [Fact]
        public void QuitButtonShowsTheQuitWindowWhoseButtonQuits()
        {
            var output = ExampleRun.Run("tap TryQuitGameButon\nshow\ntap CloseAppButton");
            Assert.Contains("    QuitGameWindow(Clone)", output.Of("show"));
            Assert.Contains("      CloseAppButton", output.Of("show"));
            Assert.Contains("Application.Quit", output.Of("tap CloseAppButton"));
        }
    }
}
