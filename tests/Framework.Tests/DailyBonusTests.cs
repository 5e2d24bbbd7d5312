/*
 * Checks the daily bonus window by editing the stored PlayerPrefs JSON between runs of the
 * example, since a later day cannot be waited for within one run. LastClaimYesterday moves the
 * stored day back by one. Each test then starts the example on that prefs file and reads the hints
 * and skins back through HintsAndMarketTests.Economy.
 */
using System;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

namespace Framework.Tests
{
    public class DailyBonusTests
    {
        /// <summary>Moves the stored claim date back a day, with the days claimed so far when given.</summary>
        private static void LastClaimYesterday(string prefsFile, int claimedDay = -1)
        {
            // The prefs file is one flat JSON object that maps each key to its value.
            var prefs = JsonNode.Parse(File.ReadAllText(prefsFile)).AsObject();
            var today = DateTime.Now.DayOfYear;
            // January 1 wraps to day 365; for example, day 40 becomes 39.
            prefs["DailyBonus.DayOfYear"] = today == 1 ? 365 : today - 1;
            if (claimedDay >= 0)
            {
                // The reward index is stored one below the day, so claimedDay 2 gives index 1.
                prefs["DailyBonus.ClaimedDay"] = claimedDay;
                prefs["DailyBonus.ClaimedRewardIndex"] = claimedDay - 1;
            }
            File.WriteAllText(prefsFile, prefs.ToJsonString());
        }

        [Fact]
        public void DailyBonus_OnALaterDay_ShowsTheDay_ClaimGrantsHints_OnceADay()
        {
            var prefs = ExampleRun.NewPrefsFile();
            // The first run on a fresh file shows no window, and it writes the economy save that
            // is read next.
            Assert.DoesNotContain("DailyBonusWindow", ExampleRun.Run("show", prefs));
            var hints = HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>();

            // The date is moved back only after the first run, so the next start sees a new day
            // and offers day 1.
            LastClaimYesterday(prefs);
            var output = ExampleRun.Run("show\ntap ClaimDailyBonusButton\nshow", prefs);
            Assert.Contains("[Firebase] event DailyBonusWindowShow {day=1}", output);
            var window = output.Of("show");
            Assert.Contains("amountText \"x1\"", window);
            Assert.Contains("Day \"1\"", window);
            Assert.Contains("[Firebase] event DailyBonusClaim {day=1}", output.Of("tap ClaimDailyBonusButton"));
            Assert.DoesNotContain("DailyBonusWindow", output.After("tap ClaimDailyBonusButton"));
            // Claiming day 1 adds exactly one hint, matching its "x1".
            Assert.Equal(hints + 1, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());

            // A third run on the same day shows nothing, because today's claim is already stored.
            Assert.DoesNotContain("DailyBonusWindow", ExampleRun.Run("show", prefs));
        }

        [Fact]
        public void DailyBonus_SkinDay_UnlocksAndActivatesTheSkin_OrSkipsItWhenOwned()
        {
            // No hints, levels 1-3 done, so the game opens on 1-4 (levelID 3).
            var prefs = HintsAndMarketTests.SavedGame(0);
            // Two days claimed make the next one day 3, which is a skin reward.
            LastClaimYesterday(prefs, 2);
            var output = ExampleRun.Run("show\ntap ClaimDailyBonusButton", prefs);
            Assert.Contains("Day \"3\"", output.Of("show"));
            Assert.Contains("skinRewardPrefab(Clone)", output.Of("show"));
            // The skin is activated at once, which restarts the level with it.
            Assert.Contains("event GameStart {source=AppStart, packID=0, levelID=3, skin=skin_forest", output.Of("tap ClaimDailyBonusButton"));
            var economy = HintsAndMarketTests.Economy(prefs);
            Assert.Equal("skin_forest", economy["activeSkin"].GetValue<string>());
            Assert.Equal("[\"skin_forest\"]", economy["skinItems"].ToJsonString());

            // Owned already: day 3 gives the next reward, 3 hints.
            prefs = HintsAndMarketTests.SavedGame(0, 3, "skin_forest");
            LastClaimYesterday(prefs, 2);
            output = ExampleRun.Run("show\ntap ClaimDailyBonusButton", prefs);
            Assert.Contains("Day \"3\"", output.Of("show"));
            Assert.Contains("amountText \"x3\"", output.Of("show"));
            // Starting from 0 hints, the later reward's 3 hints leave exactly 3.
            Assert.Equal(3, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());
        }
    }
}
