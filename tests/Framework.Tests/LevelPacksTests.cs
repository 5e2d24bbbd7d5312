/*
 * Runs the example, from a fresh start or after StartTests.PastTutorials, to check the level packs
 * tab, the pack and level buttons, and what winning changes. Play is driven by script lines:
 * "stars" gives the stars lit and "win" gives the stars earned and the level's total, as the
 * GameEnd events show. The tests read the printed screen tree and analytics events, so the
 * assertions depend on exact indentation and line breaks.
 */
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Issue 19 jobs 2 (level packs tab), 3 (level buttons) and 4 (play), with the save rules they
    /// rest on, through the example as a player starts it. Pack buttons stand last pack first:
    /// #1 Medium, #2 Easy, #3 Beginner, #4 the star pack.
    /// </summary>
    public class LevelPacksTests
    {
        [Fact]
        public void PacksTab_ShowsPackButtons_OpensAnUnlockedPack_AndClosesIt()
        {
            // A fresh start, so Beginner is the only unlocked pack.
            var output = ExampleRun.Run("tap TabToggle#1\nshow\ntap LevelPackButton#3\nshow\ntap CloseLevelPackButton\nshow");
            var packs = output.Of("show");
            // The home counter totals the stars of all packs: 29, none earned yet.
            Assert.Contains("HomeStars\n            counter \"0/29\"\n", packs);
            Assert.Contains("              lockGO\n            title \"Medium\"\n            levelsCounter \"0/4\"\n", packs);
            Assert.Contains("              lockGO\n            title \"Easy\"\n            levelsCounter \"0/3\"\n", packs);
            // Only the unlocked pack shows its numeral and a star counter; its four levels hold 8
            // stars.
            Assert.Contains("              romanInt \"I\"\n              stroke\n            title \"Beginner\"\n            levelsCounter \"0/4\"\n            stars\n              counter \"0/8\"\n", packs);
            // The star pack's title is printed as the raw text key.
            Assert.Contains("              starGO\n            title \"IDS_LEVEL_PACK_STAR\"\n            levelsCounter \"0/3\"\n", packs);

            var panel = output.After("tap LevelPackButton#3").Of("show");
            Assert.Contains("      LevelPackPanel\n", panel);
            // Level 1 is unlocked and active, while levels 2 and 4 are locked.
            Assert.Contains("number \"1\"\n            normalGO\n            activeGO\n", panel);
            Assert.Contains("number \"2\"\n            lockGO\n", panel);
            Assert.Contains("number \"4\"\n            lockGO\n", panel);

            var closed = output.After("tap CloseLevelPackButton").Of("show");
            Assert.DoesNotContain("LevelPackPanel", closed);
            Assert.Contains("    LevelPacks (in view)\n", closed);
        }

        [Fact]
        public void LockedPacks_ShowTheLockedWindow_AndForTheStarPackTheStarsNeeded()
        {
            // Easy is locked and the star pack has not reached its star requirement.
            var output = ExampleRun.Run(StartTests.PastTutorials +
                "tap TabToggle#1\ntap LevelPackButton#2\nshow\ntap CloseWindowButton\ntap LevelPackButton#4\nshow");
            var easy = output.After("tap LevelPackButton#2").Of("show");
            Assert.Contains("LevelPackLockedWindow(Clone)", easy);
            Assert.DoesNotContain("LevelPackPanel", easy);
            // Two stars from the tutorials, four needed for the first star level.
            var star = output.After("tap LevelPackButton#4").Of("show");
            Assert.Contains("StarPackLockedWindow(Clone)", star);
            // The counter shows stars earned against the stars needed.
            Assert.Contains("Counter \"(★ 2/4)\"", star);
            Assert.DoesNotContain("LevelPackLockedWindow", star);
        }

        [Fact]
        public void LevelButton_LockedDoesNothing_UnlockedLoadsItsLevel()
        {
            // From 1-3 with its three stars lit to 1-1, a one-star level.
            var output = ExampleRun.Run(StartTests.PastTutorials +
                "stars 3 3\ntap TabToggle#1\ntap LevelPackButton#3\ntap LevelButton#4\nshow\ntap LevelButton#1\nshow");
            // LevelButton#4 is 1-4, still locked, so no level starts and the tab stays in view.
            Assert.DoesNotContain("GameStart", output.Of("tap LevelButton#4"));
            Assert.Contains("    LevelPacks (in view)\n", output.After("tap LevelButton#4").Of("show"));

            // LevelButton#1 loads levelID 0, logged with the source LevelButton.
            Assert.Contains("[Firebase] event GameStart {source=LevelButton, packID=0, levelID=0,", output.Of("tap LevelButton#1"));
            var screen = output.After("tap LevelButton#1").Of("show");
            Assert.Contains("    Gameplay (in view)\n", screen);
            Assert.Contains("LevelNumber \"1-1\"", screen);
            // 1-1 has one star, unlit just after loading.
            Assert.Contains("Stars\n        Star1 sprite inactiveSprite\n      GameplayUI\n", screen);
            Assert.Contains("AsyncLoaderWindow(Clone)", screen);
        }

        [Fact]
        public void Play_StarsUpdateTheRow_RestartReloads_WinSavesAndShowsThePrompt()
        {
            // On 1-3, a three-star level; the rater window opens on the third level done, back closes it.
            var output = ExampleRun.Run(StartTests.PastTutorials + "stars 1 2\nshow\ntap RestartButton\nshow\nwin 3 3\nback\nshow");
            // "stars 1 2" lights Star1 only.
            Assert.Contains("Stars\n        Star1 sprite activeSprite\n        Star2\n      GameplayUI\n", output.After("stars 1 2").Of("show"));

            // Restart reloads 1-3 (levelID 2) and turns every star off again.
            Assert.Contains("[Firebase] event GameStart {source=GameplayRestart, packID=0, levelID=2,", output.Of("tap RestartButton"));
            var restarted = output.After("tap RestartButton").Of("show");
            Assert.Contains("Stars\n        Star1 sprite inactiveSprite\n        Star2\n        Star3\n", restarted);
            Assert.Contains("AsyncLoaderWindow(Clone)", restarted);

            Assert.Contains("[Firebase] event GameEnd {packID=0, levelID=2, totalStars=3, stars=3,", output.Of("win 3 3"));
            var won = output.After("back").Of("show");
            // The result screen's buttons sit at scale 0 behind the tap-anywhere prompt.
            Assert.Contains("Buttons pos (0, -50) scale 0\n", won);
            Assert.Contains("Prompt \"Tap anywhere to continue\"", won);
            // Three of four levels are now done, with 2 tutorial stars plus 3 giving 5 of 8 for
            // the pack and 5 of 29 overall.
            Assert.Contains("title \"Beginner\"\n            levelsCounter \"3/4\"\n            stars\n              counter \"5/8\"\n", won);
            Assert.Contains("HomeStars\n            counter \"5/29\"\n", won);
        }

        [Fact]
        public void Win_UnlocksTheNextLevel_AndThePackAfterTheLast_KeepsTheBestStars()
        {
            // Win 1-3 and continue to 1-4, replay 1-3 for one star, then win 1-4.
            var output = ExampleRun.Run(StartTests.PastTutorials +
                "win 3 3\nback\ntap GameplayContinueButton\ntap ResultContinueButton\nwait 1\n" +
                "tap TabToggle#1\ntap LevelPackButton#3\nshow\ntap LevelButton#3\nwin 1 3\nshow\n" +
                "tap TabToggle#1\ntap LevelPackButton#3\ntap LevelButton#4\nwin 3 3\nshow");
            // ResultContinue goes on to the next level, 1-4 (levelID 3).
            Assert.Contains("[Firebase] event GameStart {source=ResultContinue, packID=0, levelID=3,", output);
            var panel = output.After("tap LevelPackButton#3").Of("show");
            // Winning 1-3 unlocked 1-4.
            Assert.Contains("number \"4\"\n            normalGO\n            activeGO\n", panel);
            // Easy stays locked until the last Beginner level is done.
            Assert.Contains("              lockGO\n            title \"Easy\"\n", panel);

            Assert.Contains("[Firebase] event GameEnd {packID=0, levelID=2, totalStars=3, stars=1,", output.Of("win 1 3"));
            // The counter stays 5/8: the earlier 3 stars on 1-3 are kept over the new 1.
            Assert.Contains("title \"Beginner\"\n            levelsCounter \"3/4\"\n            stars\n              counter \"5/8\"\n",
                output.After("win 1 3").Of("show"));

            // The last Beginner level done: Easy, the next pack, unlocks.
            var last = output.After("win 1 3").After("win 3 3").Of("show");
            Assert.Contains("              romanInt \"II\"\n            title \"Easy\"\n", last);
            // 1-4 adds 3 stars, so 5 + 3 gives 8/8 and the pack is complete at 4/4.
            Assert.Contains("title \"Beginner\"\n            levelsCounter \"4/4\"\n            stars\n              counter \"8/8\"\n", last);
        }
    }
}
