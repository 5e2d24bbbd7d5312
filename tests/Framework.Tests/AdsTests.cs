/*
 * Drives the example game through command scripts started from a saved game, and checks its logged
 * output for interstitial ads, rewarded ads and the offer to remove ads. Level(n) builds the three
 * taps that open a level, and AdsOnLevelTaps turns the output into one flag per level tap, so a
 * whole sequence of taps is compared at once. The offer test edits the saved prefs JSON before its
 * run, and the hint test reads the saved economy afterwards.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace Framework.Tests
{
    public class AdsTests
    {
        /// <summary>Opens the first pack's panel (third pack button: the packs show last first) and taps level n.</summary>
        private static string Level(int n) => $"tap TabToggle#1\ntap LevelPackButton#3\ntap LevelButton#{n}\n";

        /// <summary>Whether each level tap, in order, showed an interstitial.</summary>
        private static bool[] AdsOnLevelTaps(string output) =>
            output.Split("\n> ").Where(block => block.StartsWith("tap LevelButton"))
                .Select(block => block.Contains("[Firebase] event AdShow {placement=Level")).ToArray();

        [Fact]
        public void NoAdsButton_OpensTheWindowOfNoAdsProductsWithPrices()
        {
            var output = ExampleRun.Run("tap TabToggle#3\ntap NoAdsBtn\nshow", HintsAndMarketTests.SavedGame(0));

            Assert.Contains("[Firebase] event NoAdsWindowShow {source=Market}", output.Of("tap NoAdsBtn"));
            // The stub store's localized price is an empty string, so this "$2.99" is not read
            // from store metadata.
            Assert.Contains("NoAdsWindow(Clone)\n      CloseButton\n      NoAdsItem(Clone)\n        Title \"Remove Ads\"\n        Price \"$2.99\"", output.Of("show"));
        }

        [Fact]
        public void LevelTap_ShowsAnInterstitialOnlyOnceTheLevelAndTimeLimitsAllow_ThenOffersNoAdsOnce()
        {
            // A fresh install: the first ad after 2 level loads (the start's load is one) and 20 s, then
            // every 2 loads and 30 s.
            var output = ExampleRun.Run(Level(1) + Level(2) + "wait 16\n" + Level(3) + "show\nback\nwait 31\n"
                + Level(4) + Level(1) + Level(2) + Level(3), HintsAndMarketTests.SavedGame(0));

            // Traced against the rule above: taps 1 and 2 come before 20 s, and tap 3 after wait
            // 16 is the first ad. Tap 4 is only one load after that ad, and the next tap has two
            // loads and over 30 s. The last two taps again fall short on loads or on time.
            Assert.Equal(new[] { false, false, true, false, true, false, false }, AdsOnLevelTaps(output));
            var first = output.After("wait 16").Of("tap LevelButton#3");
            Assert.Contains("[Firebase] event AdComplete {placement=Level, provider=mopub, result=Finished}", first);
            Assert.Contains("[Firebase] event GameStart {source=LevelButton, packID=0, levelID=2", first);
            Assert.Contains("mixer: SnapshotBoth", output.After("wait 16").Of("show"));
            // The offer shows itself after the first interstitial only (once a day).
            Assert.Contains("[Firebase] event NoAdsWindowShow {source=Auto}", first);
            // Splitting on the event text gives one more piece than there are occurrences, so this
            // demands exactly one automatic offer in the whole run.
            Assert.Equal(1, output.Split("[Firebase] event NoAdsWindowShow {source=Auto}").Length - 1);
        }

        [Fact]
        public void NoAdsOffer_StopsAfterMaxTryCount()
        {
            var prefs = HintsAndMarketTests.SavedGame(0);
            var values = JsonNode.Parse(File.ReadAllText(prefs)).AsObject();
            // Written into the saved prefs before the run, so the game starts as if the offer had
            // already been tried three times.
            values["NoAds.TryCount"] = 3;
            File.WriteAllText(prefs, values.ToJsonString());
            var output = ExampleRun.Run(Level(1) + "wait 20\n" + Level(2), prefs);

            Assert.Equal(new[] { false, true }, AdsOnLevelTaps(output));
            Assert.DoesNotContain("NoAdsWindowShow", output);
        }

        [Fact]
        public void WatchAdButton_AFinishedRewardedAdAddsAHint()
        {
            var prefs = HintsAndMarketTests.SavedGame(0);
            var output = ExampleRun.Run("tap HintsButton\ntap WatchAdButton\nwait 1\nshow", prefs);

            Assert.Contains("[Firebase] event NoHintsWindowShow", output.Of("tap HintsButton"));
            var ad = output.Of("tap WatchAdButton");
            Assert.Contains("[Firebase] event AdShow {placement=Hints, provider=mopub}", ad);
            Assert.Contains("[Firebase] event AdComplete {placement=Hints, provider=mopub, result=Finished}", ad);
            Assert.Contains("HintsButton sprite countBackround\n            Count \"1\"", output.Of("show"));
            Assert.DoesNotContain("NoHintsWindow", output.Of("show"));
            // Economy reads the prefs file after the run, so this checks that the hint was saved
            // and not just shown on screen.
            Assert.Equal(1, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());
        }
    }
}
