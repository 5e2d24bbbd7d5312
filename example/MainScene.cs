using PrineRex.Analytics;
using PrineRex.Api;
using PrineRex.Audio;
using PrineRex.BackToGame;
using PrineRex.Context;
using PrineRex.CrossPromo;
using PrineRex.DailyBonus;
using PrineRex.Gameplay;
using PrineRex.Gameplay.UI;
using PrineRex.LevelPacks;
using PrineRex.Marketplace;
using PrineRex.NoAds;
using PrineRex.QuitGame;
using PrineRex.Settings;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.UI;
using PrineRex.Utils.UI;
using PrineRex.Windows;
using PrineRex.Back;
using UnityEngine;
using UnityEngine.UI;
using static Example.Build;

namespace Example
{
    /// <summary>
    /// The main scene, as the editor would hold it: the screens, the tab bar, the panels, the window
    /// canvas, the factories and the camera, under a canvas kept across scene loads. Objects are built
    /// inactive and woken together; FrameworkContextView comes last and starts the app.
    /// </summary>
    internal static class MainScene
    {
        public static void Build()
        {
            var canvas = new GameObject("Canvas");
            canvas.SetActive(false);
            canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
            canvas.AddComponent<Canvas>();
            var root = canvas.transform;

            // Drawn first, so its back handler is the last resort: back on the gameplay tab asks to quit.
            Button<TryQuitGameButon>(root, "QuitButton", true);
            // The camera's inspector colour is the background of every tab but gameplay's.
            var camera = UI(root, "FrameworkCamera", typeof(Camera));
            camera.GetComponent<Camera>().backgroundColor = new Color(0.9f, 0.9f, 0.9f, 1f);
            camera.AddComponent<FrameworkCamera>();

            var screens = UI<ScreenContainer>(root, "ScreenContainer").transform;
            LevelPacksScreen(screens);
            GameplayScreen(screens);
            MarketplaceScreen(screens);
            // Over the screens, so settings open from every tab.
            Button<SettingsButton>(root, "SettingsButton");
            TabBar(root);
            BackToGamePanel(root);

            var audioSource = Host.CreatePrefab("AudioSource").AddComponent<AudioSource>();
            UI<AudioSourceFactory>(root, "AudioSources").Set("pooled", true).Set("prefab", audioSource);
            UI<LevelButtonFactory>(root, "LevelButtons").Set("prefab", Button<LevelButton>(null, "LevelButton"));
            // A pack button reads its pack from its number, which is set after it wakes: it shows 1 till then.
            var packButton = Button<LevelPackButton>(null, "LevelPackButton");
            packButton.GetComponentInChildren<RomanInt>(true).Value = 1;
            UI<LevelPackButtonFactory>(root, "LevelPackButtons").Set("prefab", packButton);
            UI<NoAdsItemBtnFactory>(root, "NoAdsItems").Set("prefab", NoAdsItemPrefab());
            UI<DailyBonusRewardFactory>(root, "DailyBonusRewards");

            // Windows go under the canvas, with the fade among them, just under the top one.
            var windowCanvas = UI<WindowCanvas>(root, "WindowCanvas");
            windowCanvas.Set("windowParent", windowCanvas.transform);
            UI<WindowFade>(windowCanvas.transform, "WindowFade");

            canvas.SetActive(true);
            Object.DontDestroyOnLoad(canvas);
            canvas.AddComponent<FrameworkContextView>();
        }

        private static void LevelPacksScreen(Transform screens)
        {
            var screen = UI<TabView>(screens, "LevelPacks").Set("tabType", TabType.LevelPacks).transform;
            var packs = UI<LevelPacksView>(screen, "LevelPacksView");
            // The buttons go after the container's first child, the stars total, last pack first.
            var container = UI(packs.transform, "Packs").transform;
            UI<HomeStarsView>(container, "HomeStars");
            packs.Set("container", container);

            // The panel of a pack's level buttons; it hides itself when registered.
            var panel = UI<LevelPackView>(screen, "LevelPackPanel");
            // The panel's number reads pack 1 until a pack is shown; number 0 would be no pack at all.
            panel.GetComponentInChildren<RomanInt>(true).Value = 1;
            Button<CloseLevelPackButton>(panel.transform, "CloseLevelPack", true);
        }

        private static void GameplayScreen(Transform screens)
        {
            var view = UI<GameplayView>(screens, "Gameplay").Set("tabType", TabType.Gameplay);
            var safeArea = UI<GameplaySafeArea>(view.transform, "GameplaySafeArea").Set("relativeTo", view.transform);
            // The part of the screen the game's own view may use, between the top bar and the buttons.
            safeArea.GetComponent<RectTransform>().sizeDelta = new Vector2(1080, 1500);
            Label(view.transform, "LevelNumber", "").gameObject.AddComponent<LevelNumberView>();

            var stars = UI(view.transform, "Stars");
            for (var i = 1; i <= 3; i++)
                UI<GameplayStar>(stars.transform, "Star" + i, typeof(Image));
            stars.AddComponent<GameplayStarsView>();

            var ui = UI<GameplayUIView>(view.transform, "GameplayUI");
            var buttons = UI(ui.transform, "Buttons");
            Button<RestartButton>(buttons.transform, "RestartButton");
            var hints = Button<HintsButton>(buttons.transform, "HintsButton");
            hints.Set("background", hints.GetComponent<Image>()).Set("numHintsText", Label(hints.transform, "Count", ""));
            // After a win the whole screen is the button that opens the result.
            var tapAnywhere = Button<GameplayContinueButton>(ui.transform, "TapAnywhere");
            Label(tapAnywhere.transform, "Prompt", "Tap anywhere to continue");
            tapAnywhere.gameObject.SetActive(false);
            ui.Set("buttons", buttons.GetComponent<RectTransform>()).Set("tapAnywhereGO", tapAnywhere.gameObject);
        }

        private static void MarketplaceScreen(Transform screens)
        {
            var screen = UI<TabView>(screens, "Marketplace").Set("tabType", TabType.Marketplace).transform;
            // Each item reads its config entry by its place among its siblings.
            var hintItems = UI(screen, "HintItems").transform;
            for (var i = 1; i <= 3; i++)
            {
                // The colours come before the item, whose mediator applies them when it registers.
                var go = UI(hintItems, "HintItem" + i, typeof(Image), typeof(GraphicColor));
                var price = Label(go.transform, "Price", "");
                price.gameObject.AddComponent<GraphicColor>();
                var item = Button<HintShopItemButton>(go);
                item.Set("backgroundColor", go.GetComponent<GraphicColor>())
                    .Set("priceColor", price.GetComponent<GraphicColor>())
                    .Set("titleText", Label(item.transform, "Title", ""))
                    .Set("priceText", price)
                    .Set("counter", Label(item.transform, "Count", ""));
            }
            var skinItems = UI(screen, "SkinItems").transform;
            for (var i = 1; i <= 3; i++)
            {
                var item = Button<SkinShopItemButton>(skinItems, "SkinItem" + i);
                var price = UI(item.transform, "Price");
                var active = Button<TapToggle>(item.transform, "ActiveToggle");
                active.gameObject.AddComponent<TapToggleColor>();
                item.Set("skinBackground", item.GetComponent<Image>())
                    .Set("priceGO", price)
                    .Set("priceText", Label(price.transform, "PriceText", ""))
                    .Set("activeToggle", active);
            }
            Button<NoAdsBtn>(screen, "NoAdsButton").source = NoAdsSource.Market;
            var banner = Button<MarketCrossPromoPlacementView>(screen, "MarketCrossPromo");
            banner.placement = CrossPromoPlacement.Market;
            banner.Set("image", banner.GetComponent<Image>());
        }

        private static void TabBar(Transform root)
        {
            var bar = UI<TabBar>(root, "TabBar", typeof(Image));
            bar.Set("background", bar.GetComponent<Image>());
            Toggle(bar.transform, "LevelPacksToggle", TabType.LevelPacks, "Levels");
            // Enabled by its mediator on every tab but gameplay, where the app starts.
            Toggle(bar.transform, "GameplayToggle", TabType.Gameplay, "Play").gameObject.AddComponent<BackHandler>().enabled = false;
            Toggle(bar.transform, "MarketplaceToggle", TabType.Marketplace, "Shop");
        }

        private static TabToggle Toggle(Transform bar, string name, TabType tabType, string label)
        {
            var toggle = Button<TabToggle>(bar, name);
            toggle.tabType = tabType;
            toggle.Set("icon", toggle.GetComponent<Image>()).Set("label", Label(toggle.transform, "Label", label));
            toggle.gameObject.AddComponent<TabToggleColor>();
            return toggle;
        }

        private static void BackToGamePanel(Transform root)
        {
            var panel = UI<BackToGameView>(root, "BackToGame").transform;
            Label(Button<BackToGameButton>(panel, "BackToGameButton").transform, "Label", "Back to game");
            Button<CloseBackToGameButton>(panel, "CloseBackToGame");
        }

        private static NoAdsItemBtn NoAdsItemPrefab()
        {
            var item = Button<NoAdsItemBtn>(null, "NoAdsItem");
            return item.Set("buttonColor", item.gameObject.AddComponent<GraphicColor>())
                .Set("title", Label(item.transform, "Title", ""))
                .Set("price", Label(item.transform, "Price", ""));
        }
    }
}
