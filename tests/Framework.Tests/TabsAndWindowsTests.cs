using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Issue 8's jobs: tab toggles, windows over the fade, and the back key, through the example past
    /// the tutorials (where the tab bar shows). Toggles: #1 level packs, #2 gameplay, #3 marketplace.
    /// </summary>
    public class TabsAndWindowsTests
    {
        [Fact]
        public void TabToggle_SwitchesTabs_TogglesAndGameplayModeFollow()
        {
            var output = ExampleRun.Run(StartTests.PastTutorials + "tap TabToggle#3\nshow\nwait 1\nshow\ntap TabToggle#2\nwait 1\nshow");
            // The tab sound plays on a change after the first (the start's).
            Assert.Contains("audio: Music (loop), ButtonClick, TabChange\n", output.After("tap TabToggle#3").Of("show"));
            var market = output.After("tap TabToggle#3").After("wait 1").Of("show");
            Assert.Contains("ScreenContainer pos (-2160, 0)\n", market);
            Assert.Contains("    Marketplace (in view)\n", market);
            Assert.Contains("LevelPacksToggle [off]\n      Label \"Levels\"\n    GameplayToggle [off]\n      Label \"Play\"\n    MarketplaceToggle [on]\n      Label \"Shop\"\n", market);
            // Shown: the gameplay buttons hide when another tab's slide completes.
            Assert.Contains("Buttons pos (0, -50) scale 0\n", market);

            var gameplay = output.After("tap TabToggle#2").Of("show");
            Assert.Contains("ScreenContainer pos (-1080, 0)\n", gameplay);
            Assert.Contains("    Gameplay (in view)\n", gameplay);
            // Gameplay mode: the labels hide.
            Assert.Contains("LevelPacksToggle [off]\n    GameplayToggle [on]\n    MarketplaceToggle [off]\n  BackToGame", gameplay);
            Assert.Contains("Buttons pos (0, 130)\n", gameplay);
            Assert.Contains("FrameworkCamera background (0, 0, 0)\n", gameplay);
            Assert.Contains("FrameworkCamera background (0.9, 0.9, 0.9)\n", market);
        }

        [Fact]
        public void TabToggle_OfTheShownTab_ChangesNothing()
        {
            // Showing the level packs tab again would close the open pack.
            var output = ExampleRun.Run(StartTests.PastTutorials + "tap TabToggle#1\ntap LevelPackButton#3\ntap TabToggle#1\nshow");
            var screen = output.Of("show");
            Assert.Contains("    LevelPacks (in view)\n", screen);
            Assert.Contains("      LevelPackPanel\n", screen);
            Assert.Contains("LevelPacksToggle [on]\n", screen);
        }

        [Fact]
        public void Window_ShowsOverTheFade_ItsCloseButtonHidesIt()
        {
            var output = ExampleRun.Run(StartTests.PastTutorials +
                "tap TabToggle#1\ntap LevelPackButton#2\ntap TabToggle#2\ntap CloseWindowButton\nshow\ntap TabToggle#2\nshow");
            Assert.Contains("tap: TabToggle #2 is out of reach (GameplayToggle: under the window fade", output.Of("tap TabToggle#2"));
            var closed = output.After("tap CloseWindowButton").Of("show");
            Assert.DoesNotContain("LevelPackLockedWindow", closed);
            Assert.Contains("    LevelPacks (in view)\n", closed);
            var after = output.After("tap CloseWindowButton").After("tap TabToggle#2");
            Assert.DoesNotContain("out of reach", after.Substring(0, after.IndexOf("> show", System.StringComparison.Ordinal)));
            Assert.Contains("    Gameplay (in view)\n", after.Of("show"));
        }

        [Fact]
        public void Back_PressesTheFrontmostEnabledBackHandler()
        {
            // The open pack's close button (the tab toggles' handlers are off while a pack is open),
            // a window's close button, then the gameplay toggle, then on gameplay the quit button.
            var output = ExampleRun.Run(StartTests.PastTutorials +
                "tap TabToggle#1\ntap LevelPackButton#3\nback\nshow\ntap LevelPackButton#4\nback\nshow\nback\nshow\nback\nshow");
            var first = output.After("back");
            Assert.DoesNotContain("LevelPackPanel", first.Of("show"));
            Assert.Contains("    LevelPacks (in view)\n", first.Of("show"));
            var second = first.After("back");
            Assert.DoesNotContain("StarPackLockedWindow", second.Of("show"));
            Assert.Contains("    LevelPacks (in view)\n", second.Of("show"));
            var third = second.After("back");
            Assert.Contains("    Gameplay (in view)\n", third.Of("show"));
            Assert.DoesNotContain("QuitGameWindow", third.Of("show"));
            Assert.Contains("QuitGameWindow(Clone)", third.After("back").Of("show"));
        }
    }
}
