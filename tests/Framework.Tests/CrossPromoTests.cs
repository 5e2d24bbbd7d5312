using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using SteppedRun = Framework.Tests.RemoteConfigTests.SteppedRun;

namespace Framework.Tests
{
    /// <summary>
    /// Cross promotion: partner games come through remote config, their images from local files the
    /// test writes. Config and images load on tasks, so each run starts once the market banner showed.
    /// </summary>
    public class CrossPromoTests
    {
        private const string Win = "win 3 3\ntap GameplayContinueButton\ntap ResultContinueButton\nshow\n";

        private static string Game(string name, float weight, string interstitial, string banner) =>
            "{\"gameName\": \"" + name + "\", \"url\": \"https://example.com/" + name + "\", \"weight\": " + weight.ToString(CultureInfo.InvariantCulture) +
            ", \"interstitial\": {\"imageUrl\": \"" + interstitial + "\"}, \"banner\": {\"imageUrl\": \"" + banner + "\"}}";

        /// <summary>
        /// A remote config file with these games (and no interstitial ads, whose no-ads offer would
        /// cover the screen); a folder with one image, "image.png".
        /// </summary>
        private static string Config(int minLevelsCompleted, Func<string, string[]> games)
        {
            var folder = Directory.CreateTempSubdirectory("crosspromo-").FullName;
            var image = Path.Combine(folder, "image.png");
            // A PNG's signature and header chunk: a 64x64 image.
            File.WriteAllBytes(image, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 64, 0, 0, 0, 64, 8, 6, 0, 0, 0 });
            var file = Path.Combine(folder, "remote.json");
            File.WriteAllText(file, "{\"ads\": {\"levelsBeforeFirstAd\": 1000}, \"cross_promo\": {\"minLevelsCompleted\": " + minLevelsCompleted +
                                    ", \"enabledPlacements\": [0, 1], \"datas\": [" + string.Join(", ", games(image)) + "]}}");
            return file;
        }

        /// <summary>Starts the app and visits the market until the banner shows (the images are in).</summary>
        private static SteppedRun Start(string config, string prefs = null)
        {
            var app = new SteppedRun(config, prefs);
            app.StepUntil("tap TabToggle#3\ntap TabToggle#2", "CrossPromoShow {placement=Market");
            return app;
        }

        private static int Count(string text, string what) => Regex.Matches(text, Regex.Escape(what)).Count;

        [Fact]
        public void MarketBannerShowsAReadyUnclickedGameByWeightWhoseClickLogsOpensAndLeavesIt()
        {
            // Only Alpha is ready with a weight. (The config's random mode applies at the next start.)
            var config = Config(9, image => new[]
            {
                Game("Zero", 0, image, image),
                Game("Missing", 5, image + ".none", image),
                Game("Alpha", 1, image, new Uri(image).AbsoluteUri),
            });
            using (var app = Start(config))
            {
                var start = app.Output.Length;
                app.Step("tap TabToggle#3\nshow\ntap TabToggle#1\ntap TabToggle#3\ntap MarketCrossPromoPlacementView\ntap TabToggle#1\ntap TabToggle#3\nshow");
                var output = app.Output.Substring(start);
                Assert.Contains("Warning: [ImageCache] Failed to load image: " + Path.Combine(Path.GetDirectoryName(config), "image.png.none"), app.Output);
                Assert.Contains("[Firebase] event CrossPromoShow {placement=Market, gameName=Alpha, imageUrl=file://", output.Of("tap TabToggle#3"));
                Assert.Contains("      MarketCrossPromo sprite " + new Uri(Path.Combine(Path.GetDirectoryName(config), "image.png")).AbsoluteUri + "\n", output.Of("show"));
                Assert.Equal(2, Count(output, "[Firebase] event CrossPromoShow {placement=Market, gameName=Alpha"));
                var click = output.Of("tap MarketCrossPromoPlacementView");
                Assert.Contains("[Firebase] event CrossPromoClick {placement=Market, gameName=Alpha, imageUrl=file://", click);
                Assert.Contains("Application.OpenURL: https://example.com/Alpha", click);
                Assert.DoesNotContain("MarketCrossPromo", output.After("tap MarketCrossPromoPlacementView").Of("show"));
                Assert.DoesNotContain("gameName=Zero", app.Output);
                Assert.DoesNotContain("gameName=Missing", app.Output);
            }
        }

        [Fact]
        public void ClickedGameStaysOutOfLaterPicksAcrossRestarts()
        {
            // Alpha all but always wins the pick, until it is clicked.
            var config = Config(9, image => new[] { Game("Alpha", 1000, image, image), Game("Beta", 0.001f, image, image) });
            var prefs = ExampleRun.NewPrefsFile();
            using (var app = Start(config, prefs))
            {
                var start = app.Output.Length;
                app.Step("tap TabToggle#3\ntap MarketCrossPromoPlacementView\ntap TabToggle#1\ntap TabToggle#3");
                var output = app.Output.Substring(start);
                Assert.Contains("[Firebase] event CrossPromoClick {placement=Market, gameName=Alpha", output);
                Assert.Contains("[Firebase] event CrossPromoShow {placement=Market, gameName=Beta", output.After("tap TabToggle#1"));
            }
            using (var app = Start(config, prefs))
            {
                Assert.Contains("[Firebase] event CrossPromoShow {placement=Market, gameName=Beta", app.Output);
                Assert.DoesNotContain("gameName=Alpha", app.Output);
            }
        }

        [Fact]
        public void InterstitialShowsOnALevelLoadAfterMinLevelsCompletedAtMostOnceADay()
        {
            var config = Config(2, image => new[] { Game("Alpha", 1, image, image) });
            var prefs = ExampleRun.NewPrefsFile();
            // The rater has had its try: its window would cover the third win.
            File.WriteAllText(prefs, "{\"Rater.TryCount\": 1}");
            using (var app = Start(config, prefs))
            {
                var start = app.Output.Length;
                app.Step(Win + Win + "tap CloseWindowButton\n" + Win);
                var loads = Regex.Split(app.Output.Substring(start), "> win 3 3\n");
                Assert.Equal(4, loads.Length);
                Assert.DoesNotContain("CrossPromoWindow", loads[1]);
                Assert.Contains("[Firebase] event CrossPromoShow {placement=Interstitial, gameName=Alpha", loads[2]);
                Assert.Contains("    CrossPromoWindow(Clone)", loads[2]);
                Assert.DoesNotContain("CrossPromoWindow", loads[3]);
                Assert.DoesNotContain("placement=Interstitial", loads[3]);
                Assert.Contains("[Firebase] event GameStart", loads[3]);
            }
            using (var app = Start(config, prefs))
            {
                var start = app.Output.Length;
                app.Step(Win);
                Assert.Contains("[Firebase] event GameStart", app.Output.Substring(start));
                Assert.DoesNotContain("CrossPromoWindow", app.Output.Substring(start));
            }
            // The next day (the stored day of the last show is another one): it shows on a level
            // load, at start when the partner games are in by then.
            File.WriteAllText(prefs, Regex.Replace(File.ReadAllText(prefs), "\\\\\"showDay\\\\\":\\d+", "\\\"showDay\\\":0"));
            using (var app = new SteppedRun(config, prefs))
                app.StepUntil(Win, "    CrossPromoWindow(Clone)");
        }
    }
}
