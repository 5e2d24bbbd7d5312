using PrineRex.Analytics;
using PrineRex.CrossPromo;
using PrineRex.DailyBonus;
using PrineRex.Gameplay.UI;
using PrineRex.LevelPackLocked;
using PrineRex.NoAds;
using PrineRex.NoHints;
using PrineRex.QuitGame;
using PrineRex.Rater;
using PrineRex.Result;
using PrineRex.Settings;
using PrineRex.Strange;
using PrineRex.UI;
using PrineRex.Windows;
using UnityEngine;
using UnityEngine.UI;
using static Example.Build;

namespace Example
{
    /// <summary>
    /// The prefabs of the windows that hold buttons the code binds, each with a close button that the
    /// back key presses; WindowFactory loads them by the window type's name. Other windows are blank.
    /// </summary>
    internal static class WindowPrefabs
    {
        public static void Register()
        {
            // Each window below gets only the children whose components the code looks up or
            // binds; the labels give them visible text.
            var noHints = Window<NoHintsWindow>();
            Label(Button<GoToMarketButton>(noHints.transform, "GoToMarketButton").transform, "Label", "Get more hints");
            Label(Button<WatchAdButton>(noHints.transform, "WatchAdButton").transform, "Label", "Watch an ad");

            Label(Button<CloseAppButton>(Window<QuitGameWindow>().transform, "CloseAppButton").transform, "Label", "Quit");

            var dailyBonus = Window<DailyBonusWindow>();
            // The strings given to Set name the window's fields and must match them.
            dailyBonus.Set("dayText", Label(dailyBonus.transform, "Day", ""))
                .Set("animationCircle", UI(dailyBonus.transform, "AnimationCircle", typeof(Image)).transform);
            Label(Button<ClaimDailyBonusButton>(dailyBonus.transform, "ClaimButton").transform, "Label", "Claim");

            ResultWindow();

            Label(Button<RateButton>(Window<RaterWindow>().transform, "RateButton").transform, "Label", "Rate");

            var settings = Window<SettingsWindow>();
            Switch<SfxToggle>(settings.transform, "SfxToggle", "Sound");
            Switch<MusicToggle>(settings.transform, "MusicToggle", "Music");
            Button<NoAdsBtn>(settings.transform, "NoAdsButton").source = NoAdsSource.Settings;

            var crossPromo = Button<CrossPromoPlacementView>(Window<CrossPromoWindow>().transform, "CrossPromo");
            crossPromo.placement = CrossPromoPlacement.Interstitial;
            crossPromo.Set("image", crossPromo.GetComponent<Image>());

            var packLocked = Window<LevelPackLockedWindow>();
            // The background Image goes on the window root itself, not on a child.
            packLocked.Set("background", packLocked.gameObject.AddComponent<Image>());
            Label(packLocked.transform, "Message", "Complete the previous pack to unlock");

            var starPackLocked = Window<StarPackLockedWindow>();
            starPackLocked.Set("counterText", Label(starPackLocked.transform, "Counter", ""));

            // The factory adds the product buttons.
            Window<NoAdsWindow>();
        }

        private static void ResultWindow()
        {
            var window = Window<ResultWindow>();
            var t = window.transform;
            var stars = UI(t, "Stars");
            // Makes Star1 to Star3 under Stars, the object that later gets ResultStars.
            for (var i = 1; i <= 3; i++)
                UI<GameplayStar>(stars.transform, "Star" + i, typeof(Image));
            var continueVariant = UI(t, "ContinueVariant");
            Label(Button<ResultContinueButton>(continueVariant.transform, "ContinueButton").transform, "Label", "Continue");
            var restartVariant = UI(t, "RestartVariant");
            Label(Button<ResultRestartButton>(restartVariant.transform, "RestartButton").transform, "Label", "Try again");
            // The star level's progress fills, then the button to play it shows in its place.
            var starModule = UI(t, "StarModule");
            var progress = UI<StarLevelProgress>(starModule.transform, "StarLevelProgress");
            var bar = UI(progress.transform, "Bar");
            // The bar gets a fixed 400 by 20 size before it is handed to the progress.
            bar.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 20);
            progress.Set("progress", bar.GetComponent<RectTransform>());
            var play = Button<PlayStarLevelButton>(starModule.transform, "PlayStarLevelButton");
            Label(play.transform, "Label", "Play ★ level");
            play.gameObject.SetActive(false);
            window.Set("resultStars", stars.AddComponent<ResultStars>())
                .Set("levelName", Label(t, "LevelName", ""))
                .Set("continueVariant", continueVariant)
                .Set("restartVariant", restartVariant)
                .Set("starModuleGO", starModule)
                .Set("starLevelProgress", progress)
                .Set("playStarLevelButton", play)
                .Set("wellDoneGO", Label(t, "WellDone", "Well done!").gameObject)
                .Set("doBetterGO", Label(t, "DoBetter", "You can do better").gameObject);
        }

        private static T Window<T>() where T : Window
        {
            var prefab = Host.CreatePrefab(typeof(T).Name);
            // Window roots are UI objects, so each gets a RectTransform.
            prefab.AddComponent<RectTransform>();
            var window = prefab.AddComponent<T>();
            // Every window gets this close button; only here is the third argument true.
            Button<CloseWindowButton>(prefab.transform, "CloseButton", true);
            // Registered under the same type name the prefab was created with, which WindowFactory
            // looks up.
            Host.RegisterPrefab(typeof(T).Name, prefab);
            return window;
        }

        private static void Switch<T>(Transform parent, string name, string label) where T : TapToggle
        {
            var toggle = Button<T>(parent, name);
            // TapToggleColor makes UIModule bind UIColorMediator to the toggle, so it follows the
            // colour config.
            toggle.gameObject.AddComponent<TapToggleColor>();
            Label(toggle.transform, "Label", label);
        }
    }
}
