/*
 * Runs the example game with scripts of link, wait, tap and show commands, then finds or counts
 * lines in its log. This checks two things: that each analytics event reaches the log, Firebase
 * and Unity Analytics alike, and how the install origin is chosen from dynamic links and
 * Facebook's deferred link. Runs that share one prefs file show what is stored across restarts,
 * and the Facebook helper builds the environment that carries the deferred link.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// Analytics events through every backend, and the install origin from deep links.
    /// </summary>
    public class AnalyticsAndLinksTests
    {
        /// <summary>
        /// Appending an origin name gives a link command whose origin query parameter is that name,
        /// as in Link + "promo".
        /// </summary>
        private const string Link = "link https://game.page.link/open?origin=";

        /// <summary>
        /// Regex.Escape makes the text literal, so the brackets and colons in log prefixes match as
        /// written; matches are counted without overlap.
        /// </summary>
        private static int Count(string text, string what) => Regex.Matches(text, Regex.Escape(what)).Count;

        private static Dictionary<string, string> Facebook(string url) =>
            new Dictionary<string, string> { ["FACEBOOK_DEFERRED_LINK"] = url };

        [Fact]
        public void EachEventReachesFirebaseUnityAnalyticsWithTheStoredUserPropertiesAndTheLog()
        {
            var prefs = ExampleRun.NewPrefsFile();
            var first = ExampleRun.Run(Link + "promo\nwait 10\ntap TabToggle#1\nwait 3\ntap TabToggle#3", prefs);
            Assert.Contains("[GameAnalytics] initialized", first);
            var events = Count(first, "[Analytics] Logging analytics event: ");
            // Only a lower bound on the number of events is fixed. The next two lines require
            // Firebase and Unity Analytics to see exactly as many events as the log.
            Assert.True(events >= 6);
            Assert.Equal(events, Count(first, "[Firebase] event "));
            Assert.Equal(events, Count(first, "[UnityAnalytics] event "));
            Assert.Contains("[Analytics] Logging analytics event: BackToGameShow\ntab=LevelPacks\n", first);
            Assert.Contains("[Firebase] event BackToGameShow {tab=LevelPacks}", first);
            // Only Unity Analytics events carry the UA_Source user property as an extra parameter.
            // The Firebase line for the same event holds just the event's own parameters.
            Assert.Contains("[UnityAnalytics] event BackToGameShow {tab=LevelPacks, UA_Source=promo}", first);

            // The user property is stored: after a restart Unity Analytics events carry it from the start.
            var second = ExampleRun.Run("show", prefs);
            Assert.Contains("[Firebase] event AppStart {}", second);
            Assert.Contains("[UnityAnalytics] event AppStart {UA_Source=promo}", second);
        }

        [Fact]
        public void DynamicLinkLogsItsOriginAndTenSecondsAfterStartTheInstallOriginIsLoggedAndSet()
        {
            var output = ExampleRun.Run(Link + "promo\nwait 7\nwait 2", null, Facebook(""));
            Assert.Contains("[Firebase] event DeepLinkCLick {origin=promo}", output.Of(Link + "promo"));
            // This covers everything before the wait 2 command, so the install origin must not be
            // logged during the first seven seconds of waiting, only within the later wait.
            Assert.DoesNotContain("DeepLinkInit", output.Substring(0, output.IndexOf("> wait 2\n")));
            Assert.Contains("[Firebase] user property UA_Source=promo", output.Of("wait 2"));
            Assert.Contains("[Firebase] event DeepLinkInit {installOrigin=promo}", output.Of("wait 2"));
        }

        [Fact]
        public void InstallOriginIsTheFirstOriginFacebooksDeferredLinkOrDefaultAndIsKept()
        {
            // Facebook's deferred link arrives at start, before any dynamic link.
            var prefs = ExampleRun.NewPrefsFile();
            // Facebook's deferred link holds origin=fbads after another query parameter, so the
            // origin is found by its name rather than its position.
            var facebook = ExampleRun.Run(Link + "later\nwait 10", prefs, Facebook("https://fb.me/app?x=1&origin=fbads"));
            Assert.Contains("[Firebase] event DeepLinkCLick {origin=fbads}", facebook);
            Assert.Contains("[Firebase] event DeepLinkCLick {origin=later}", facebook);
            Assert.Contains("[Firebase] event DeepLinkInit {installOrigin=fbads}", facebook);
            Assert.Contains("[Firebase] user property UA_Source=fbads", facebook);

            // Stored: a later start keeps it, whatever link comes.
            var restart = ExampleRun.Run(Link + "other\nwait 10", prefs, Facebook(""));
            Assert.Contains("[Firebase] event DeepLinkInit {installOrigin=fbads}", restart);

            // A deferred link without an origin counts for nothing.
            var none = ExampleRun.Run("wait 10", null, Facebook("https://fb.me/app?x=1"));
            Assert.DoesNotContain("DeepLinkCLick", none);
            Assert.Contains("[Firebase] event DeepLinkInit {installOrigin=default}", none);
            Assert.Contains("[Firebase] user property UA_Source=default", none);
        }
    }
}
