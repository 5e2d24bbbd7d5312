using System;
using System.Collections.Generic;
using System.IO;
using Example;
using PrineRex.Api;
using PrineRex.AsyncLoader;
using PrineRex.DailyBonus;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Purchasing;
using Xunit;

namespace Framework.Tests
{
    [CollectionDefinition("InProcess", DisableParallelization = true)]
    public class InProcessCollection
    {
    }

    /// <summary>
    /// The one class that boots the app in-process (its statics allow one boot a process): the
    /// store's approval switch, the game's side of TApi and the frame a window appears can be reached only from here.
    /// </summary>
    [Collection("InProcess")]
    public class PurchaseTests
    {
        private readonly StringWriter console = new StringWriter();

        private string Run(string lines)
        {
            var start = console.GetStringBuilder().Length;
            foreach (var line in lines.Split('\n'))
                App.Execute(line);
            return console.ToString().Substring(start);
        }

        private static string Level(int n) => $"tap TabToggle#1\ntap LevelPackButton#3\ntap LevelButton#{n}";

        [Fact]
        public void DelayedWindow_TApi_AndPurchases_DeclinedGrantNothing_ApprovedGrantHintsSkinAndNoAds()
        {
            var prefs = HintsAndMarketTests.SavedGame(1);
            // The daily bonus was last claimed yesterday, so the start shows its window after 0.5 s.
            var today = DateTime.Now.DayOfYear;
            File.WriteAllText(prefs, File.ReadAllText(prefs).TrimEnd('}') + ",\"DailyBonus.DayOfYear\":" + (today == 1 ? 365 : today - 1) + "}");
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
            var stdout = Console.Out;
            Console.SetOut(console);
            try
            {
                var bonusShownAt = -1f;
                Host.Tick += () =>
                {
                    if (bonusShownAt < 0 && UnityEngine.Object.FindObjectOfType<DailyBonusWindow>() != null)
                        bonusShownAt = Time.time;
                };
                App.Boot();
                Assert.InRange(bonusShownAt, 0.5f, 0.6f);
                Run("back");
                int activated = 0, deactivated = 0;
                TApi.HintsActivated += () => activated++;
                TApi.HintsDeactivated += () => deactivated++;
                var loaderShown = false;
                var snapshots = new List<string>();
                Host.Tick += () =>
                {
                    loaderShown |= UnityEngine.Object.FindObjectOfType<AsyncLoaderWindow>() != null;
                    snapshots.Add(AudioMixerSnapshot.Current?.name);
                };

                // The game's side of TApi: its level and skin, the safe area and the sfx it plays.
                Run("wait 1");
                Assert.Equal((0, 3), (TApi.currentLevel.first, TApi.currentLevel.second));
                Assert.Equal("default", TApi.currentSkin);
                Assert.Equal(new Rect(-540, -750, 1080, 1500), TApi.SafeArea);
                var sfx = TApi.PlaySfx(Resources.Load<AudioClip>("ButtonClick"), 0.5f);
                Assert.True(sfx.isPlaying);
                Assert.Equal((0.5f, "ButtonClick"), (sfx.volume, sfx.clip.name));
                Assert.Same(TApi.SFXGroup, sfx.outputAudioMixerGroup);

                // The game hears of the hint: on (a hint spent), off, on again for free.
                Run("tap HintsButton\ntap HintsButton\ntap HintsButton");
                Assert.Equal((2, 1), (activated, deactivated));
                Assert.Equal(0, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());

                // The store declines: the loader, PurchaseInit, PurchaseFail and no hints.
                Run("tap TabToggle#3");
                loaderShown = false;
                var output = Run("tap HintShopItemButton#1");
                Assert.True(loaderShown);
                Assert.Contains("[Firebase] event PurchaseInit {source=Market, productID=hints_5}", output);
                Assert.Contains("[Firebase] event PurchaseFail {source=Market, productID=hints_5}", output);
                Assert.Equal(0, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());

                // Approved: the hints, and the skin made active (the level restarts with it).
                UnityPurchasing.ApprovePurchasesForTests = true;
                Assert.Contains("[Firebase] event PurchaseComplete {source=Market, productID=hints_5}", Run("tap HintShopItemButton#1"));
                Assert.Equal(5, HintsAndMarketTests.Economy(prefs)["hints"].GetValue<int>());
                output = Run("tap SkinShopItemButton#2\nwait 1\nshow");
                Assert.Contains("skin=skin_forest", output);
                Assert.Equal("skin_forest", TApi.currentSkin);
                Assert.Contains("SkinItem2 sprite SkinForest\n          ActiveToggle [on]", output);

                // An interstitial mutes the music while it shows, then the no-ads offer shows itself.
                Run(Level(1) + "\nwait 20");
                snapshots.Clear();
                output = Run(Level(2));
                Assert.Contains("[Firebase] event AdShow {placement=Level", output);
                Assert.Contains("SnapshotSfx", snapshots);
                Assert.Equal("SnapshotBoth", snapshots[snapshots.Count - 1]);
                Assert.Contains("[Firebase] event NoAdsWindowShow {source=Auto}", output);

                // Approved no-ads: the window and the no-ads button go away, and no interstitial again.
                output = Run("tap NoAdsItemBtn\nshow");
                Assert.Contains("[Firebase] event PurchaseComplete {source=Auto, productID=no_ads}", output);
                Assert.DoesNotContain("NoAdsWindow", output.Of("show"));
                Assert.DoesNotContain("NoAdsButton", output.Of("show"));
                output = Run("wait 31\n" + Level(3) + "\n" + Level(4));
                Assert.Contains("levelID=3", output);
                Assert.DoesNotContain("AdShow", output);
            }
            finally
            {
                UnityPurchasing.ApprovePurchasesForTests = false;
                Console.SetOut(stdout);
            }
        }
    }
}
