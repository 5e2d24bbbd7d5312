/*
 * Runs the example on hand-written save files to check the hints button, the no-hints window and
 * the market. SavedGame builds the prefs in the shape the example reads, with the economy and
 * level-pack saves stored as JSON strings inside the flat prefs object. After a run, Economy
 * parses that economy string back out, so the tests can assert on stored hints and skins as well
 * as on the printed screen. DailyBonusTests reuses both helpers.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Framework.Tests
{
    public class HintsAndMarketTests
    {
        /// <summary>
        /// A prefs file of a player past the two tutorials (with 1-3 completed too when levels is 3),
        /// with that many hints and the skins owned, the default skin active.
        /// </summary>
        internal static string SavedGame(int hints, int levels = 3, params string[] skins)
        {
            // The first pack has four levels: those below levels get 1 star and the rest get -1.
            // For example, levels 3 gives [1, 1, 1, -1], and the player opens on 1-4.
            var stars = new JsonArray(Enumerable.Range(0, 4).Select(i => (JsonNode)new JsonObject { ["stars"] = i < levels ? 1 : -1 }).ToArray());
            // Only the skins passed in are owned; the active skin is "default" whatever is owned.
            var economy = new JsonObject { ["hints"] = hints, ["skinItems"] = new JsonArray(skins.Select(s => (JsonNode)s).ToArray()), ["activeSkin"] = "default" };
            // Both saves are written as JSON strings, not as nested objects, which is why
            // ToJsonString is called on each.
            var prefs = new JsonObject
            {
                ["Economy.IsNew"] = 0,
                ["Economy.Save"] = economy.ToJsonString(),
                ["LevelPacks.Save"] = new JsonObject { ["packs"] = new JsonArray(new JsonObject { ["levels"] = stars }) }.ToJsonString(),
            };
            var file = ExampleRun.NewPrefsFile();
            File.WriteAllText(file, prefs.ToJsonString());
            return file;
        }

        /// <summary>
        /// The file is parsed twice: first the prefs object, then the string held under
        /// Economy.Save.
        /// </summary>
        internal static JsonObject Economy(string prefsFile) =>
            JsonNode.Parse(JsonNode.Parse(File.ReadAllText(prefsFile))["Economy.Save"].GetValue<string>()).AsObject();

        [Fact]
        public void HintsButton_SpendsAHint_TogglesFreeOnTheLevel_OpensNoHintsWindowWhenOut_WhichGoesToMarket()
        {
            var prefs = SavedGame(1);
            // The first three taps on 1-4 turn the hint on, off and on again. The second part
            // moves to 1-3 with no hints left.
            var output = ExampleRun.Run("show\ntap HintsButton\ntap HintsButton\ntap HintsButton\nshow\n"
                + "tap TabToggle#1\ntap LevelPackButton#3\ntap LevelButton#3\nwait 1\ntap HintsButton\nshow\ntap GoToMarketButton\nshow", prefs);

            Assert.Contains("LevelNumber \"1-4\"", output.Of("show"));
            // The single hint shows as count "1" on the button.
            Assert.Contains("HintsButton sprite countBackround\n            Count \"1\"", output.Of("show"));
            var toggles = output.Substring(0, output.IndexOf("> tap TabToggle#1"));
            // Splitting on the event and subtracting one counts its occurrences. The first tap
            // spends the only hint, and the third turns the hint on again for free, so there are
            // two enables and no window.
            Assert.Equal(2, toggles.Split("[Firebase] event HintsEnable {packID=0, levelID=3}").Length - 1);
            Assert.Contains("[Firebase] event HintsDisable {packID=0, levelID=3}", toggles);
            Assert.DoesNotContain("NoHintsWindow", toggles);
            // Out of hints on another level: the no-hints window, and its button opens the shop.
            var noHints = output.After("wait 1").Of("show");
            Assert.Contains("LevelNumber \"1-3\"", noHints);
            // The paid hint belongs to 1-4 only, so on 1-3 with 0 hints the window opens.
            Assert.Contains("NoHintsWindow(Clone)", noHints);
            var market = output.After("tap GoToMarketButton").Of("show");
            Assert.Contains("Marketplace (in view)", market);
            Assert.DoesNotContain("NoHintsWindow", market);
            // Only one hint was ever spent, which takes the count from 1 to 0.
            Assert.Equal(0, Economy(prefs)["hints"].GetValue<int>());
        }

        [Fact]
        public void PaidHint_StaysFreeAfterARestart()
        {
            var prefs = SavedGame(1);
            // The hint is paid for and turned off, then the level restarts. After the load,
            // turning the hint on again must cost nothing, because none are left.
            var output = ExampleRun.Run("tap HintsButton\ntap HintsButton\ntap RestartButton\nwait 1\ntap HintsButton\nshow", prefs);

            // Restart reloads the same level, 1-4 (levelID 3).
            Assert.Contains("source=GameplayRestart, packID=0, levelID=3", output.Of("tap RestartButton"));
            Assert.Contains("[Firebase] event HintsEnable", output.After("wait 1").Of("tap HintsButton"));
            Assert.DoesNotContain("NoHintsWindow", output.After("wait 1"));
        }

        [Fact]
        public void HintsButton_CallsForAttentionAfter15sWithNoHintOn_NotWithAHintOn()
        {
            // The hint off starts the 15 s; the call is a pulse of scale 5 s later (at 20-20.4 s).
            var pulse = string.Concat(Enumerable.Repeat("wait 0.05\nshow\n", 10));
            var output = ExampleRun.Run("tap HintsButton\ntap HintsButton\nwait 14\nshow\nwait 5.2\n" + pulse
                + "tap HintsButton\nwait 19.2\n" + pulse, SavedGame(1));

            // After 14 s there is still no scale on the button line, so the call has not started.
            Assert.DoesNotMatch(@"HintsButton( sprite \w+)? scale", output.After("wait 14").Of("show"));
            var off = output.After("wait 5.2");
            // The optional group lets a sprite part come before the scale. "scale 1." matches a
            // scale just above 1 during the pulse, checked only up to the next tap.
            Assert.Matches(@"HintsButton( sprite \w+)? scale 1\.", off.Substring(0, off.IndexOf("> tap HintsButton")));
            // The third tap turns the hint back on (already paid), so the same span of waiting
            // shows no pulse.
            Assert.DoesNotMatch(@"HintsButton( sprite \w+)? scale", output.After("wait 19.2"));
        }

        [Fact]
        public void Marketplace_ShowsItemsAtDefaultPrices_OwnedSkinToggles_LockedSkinStartsAPurchase()
        {
            // Only skin_ocean is owned, so item #1 shows a toggle, while the other skins show
            // prices.
            var prefs = SavedGame(1, 3, "skin_ocean");
            var output = ExampleRun.Run("tap TabToggle#3\nshow\ntap SkinShopItemButton#1\nwait 1\nshow\ntap SkinShopItemButton#1\nshow\n"
                + "tap SkinShopItemButton#2\nwait 1\nshow", prefs);

            var shop = output.After("tap TabToggle#3").Of("show");
            Assert.Contains("HintItem1\n          Price \"$0.99\"\n          Title \"5 Hints\"\n          Count \"x5\"", shop);
            Assert.Contains("HintItem3\n          Price \"$4.99\"\n          Title \"50 Hints\"\n          Count \"x50\"", shop);
            Assert.Contains("SkinItem1 sprite SkinOcean\n          ActiveToggle [off]", shop);
            Assert.Contains("SkinItem3 sprite SkinNight\n          Price\n            PriceText \"$1.99\"", shop);
            // The owned skin: active, the level restarts with it; tapped again, back to the default.
            Assert.Contains("event GameStart {source=AppStart, packID=0, levelID=3, skin=skin_ocean", output.Of("tap SkinShopItemButton#1"));
            Assert.Contains("SkinItem1 sprite SkinOcean\n          ActiveToggle [on]", output.After("wait 1").Of("show"));
            // After "wait 1", the first echo of that tap is the second one, the tap that turns the
            // skin back off.
            var back = output.After("wait 1").After("tap SkinShopItemButton#1");
            // The restart with the default skin is logged before the next show.
            Assert.Contains("skin=default", back.Substring(0, back.IndexOf("> show")));
            Assert.Contains("SkinItem1 sprite SkinOcean\n          ActiveToggle [off]", back);
            // The locked skin: a purchase, which the store declines.
            var purchase = output.Of("tap SkinShopItemButton#2");
            Assert.Contains("[Firebase] event PurchaseInit {source=Market, productID=skin_forest}", purchase);
            // The store declines, so the purchase ends in PurchaseFail and the skin stays locked
            // at its price.
            Assert.Contains("[Firebase] event PurchaseFail {source=Market, productID=skin_forest}", purchase);
            Assert.Contains("SkinItem2 sprite SkinForest\n          Price\n            PriceText \"$0.99\"", output.After("tap SkinShopItemButton#2").Of("show"));
            // The toggle went back to default and the purchase failed, so default stays active.
            Assert.Equal("default", Economy(prefs)["activeSkin"].GetValue<string>());
        }
    }
}
