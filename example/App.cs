using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Firebase.DynamicLinks;
using PrineRex.Api;
using PrineRex.LevelBaker;
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Windows;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UTNotifications;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// Unity's part: loads the main scene, runs frames, and passes on the player's taps and keys and
    /// the OS's links and notifications, one input line at a time. Tests call it in-process.
    /// </summary>
    public static class App
    {
        /// <summary>Simulated seconds run after each command, enough for taps and tweens to settle.</summary>
        public const float Settle = 0.5f;

        private static ExampleLevelGenerator generator;
        private static LevelBaker baker;

        /// <summary>Set once the app called Application.Quit; the program ends after that command.</summary>
        public static bool QuitRequested { get; private set; }

        /// <summary>Registers the scenes and window prefabs, builds the main scene and runs its start-up.</summary>
        public static void Boot()
        {
            Host.QuitRequested += () => QuitRequested = true;
            GameplayScene.Register();
            WindowPrefabs.Register();
            MainScene.Build();
            Host.Run(1.5f);
        }

        /// <summary>Runs the input's lines until it ends or the app quits.</summary>
        public static void Run(TextReader input)
        {
            string line;
            while (!QuitRequested && (line = input.ReadLine()) != null)
                Execute(line);
        }

        public static void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                return;
            Console.WriteLine("> " + line);
            var args = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (!Command(args))
                    Console.WriteLine((IsCommand(args[0]) ? "unusable input: " : "unknown command: ") + line);
            }
            catch (Exception e)
            {
                Console.WriteLine($"error in '{line}': {e}");
            }
        }

        private static bool IsCommand(string name) =>
            new[] { "tap", "back", "wait", "stars", "win", "link", "notification", "bake", "show" }.Contains(name);

        /// <summary>False when the line is not a command it can run.</summary>
        private static bool Command(string[] args)
        {
            int a = 0, b = 0;
            var two = args.Length == 3 && int.TryParse(args[1], out a) && int.TryParse(args[2], out b);
            switch (args[0])
            {
                case "tap" when args.Length == 2:
                    if (!Tap(args[1]))
                        return false;
                    break;
                case "back" when args.Length == 1:
                    Host.PressKey(KeyCode.Escape);
                    break;
                case "wait" when args.Length == 2 && float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0:
                    Host.Run(seconds);
                    return true;
                case "stars" when two:
                    TApi.StarsChanged(a, b);
                    break;
                case "win" when two:
                    TApi.GameplayWon(a, b);
                    break;
                case "link" when args.Length == 2:
                    DynamicLinks.ReceiveLink(args[1]);
                    break;
                case "notification" when args.Length == 2 && int.TryParse(args[1], out a):
                    Manager.Instance.TapNotification(a);
                    break;
                case "bake" when args.Length <= 3 && args.Skip(1).All(arg => int.TryParse(arg, out _)):
                    return Bake(args.Skip(1).Select(int.Parse).ToArray());
                case "show" when args.Length == 1:
                    Show();
                    return true;
                default:
                    return false;
            }
            Host.Run(Settle);
            return true;
        }

        /// <summary>
        /// Pointer down, up and click on the n-th active object within the pointer's reach carrying a
        /// component of that type name, in scene order, as the event system sends them: each to the
        /// handlers of the nearest object up the parents that has one.
        /// </summary>
        private static bool Tap(string target)
        {
            var parts = target.Split('#');
            var n = 1;
            if (parts.Length > 2 || parts.Length == 2 && (!int.TryParse(parts[1], out n) || n < 1))
                return false;
            var objects = Host.Roots.SelectMany(root => root.GetComponentsInChildren<Component>())
                .Where(c => c.GetType().Name == parts[0]).Select(c => c.gameObject).Distinct().ToList();
            var reachable = objects.Where(o => Blocker(o) == null).ToList();
            if (reachable.Count < n)
            {
                Console.WriteLine(objects.Count < n
                    ? $"tap: no active {parts[0]} #{n} ({objects.Count} found)"
                    : $"tap: {parts[0]} #{n} is out of reach ({objects[n - 1].name}: {Blocker(objects[n - 1])}; {reachable.Count} in reach)");
                return true;
            }
            var go = reachable[n - 1];
            var data = new PointerEventData();
            Send<IPointerDownHandler>(go, h => h.OnPointerDown(data));
            Send<IPointerUpHandler>(go, h => h.OnPointerUp(data));
            Send<IPointerClickHandler>(go, h => h.OnPointerClick(data));
            return true;
        }

        /// <summary>
        /// Why a pointer cannot reach the object, as the event system sees it: a tab screen out of
        /// view, a canvas group that blocks raycasts, or the window fade drawn over it.
        /// </summary>
        private static string Blocker(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent)
            {
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && !group.blocksRaycasts)
                    return "canvas group of " + t.name;
                if (t.parent != null && t.parent.GetComponent<ScreenContainer>() != null && !InView(t))
                    return t.name + " screen not in view";
            }
            var fade = Object.FindObjectOfType<WindowFade>();
            var image = fade != null ? fade.GetComponent<Image>() : null;
            if (image == null || !image.enabled || !image.raycastTarget)
                return null;
            var order = Host.Roots.SelectMany(root => root.GetComponentsInChildren<Transform>()).ToList();
            return order.IndexOf(go.transform) < order.IndexOf(fade.transform) ? "under the window fade" : null;
        }

        private static bool InView(Transform screen)
        {
            return Mathf.Abs(((RectTransform)screen.parent).anchoredPosition.x + screen.GetSiblingIndex() * Screen.width) < 1;
        }

        private static void Send<T>(GameObject go, Action<T> handle)
        {
            for (var t = go.transform; t != null; t = t.parent)
            {
                var handlers = t.GetComponentsInChildren<T>().Where(h => ((Component)(object)h).gameObject == t.gameObject).ToList();
                if (handlers.Count == 0)
                    continue;
                handlers.ForEach(handle);
                return;
            }
        }

        /// <summary>
        /// What the editor's bake button does: bakes a copy of the level packs config's pack (default
        /// the last) up to a level (default two past its end), with the example's generator, into a
        /// temporary folder.
        /// </summary>
        private static bool Bake(int[] args)
        {
            var config = Object.Instantiate(Resources.LoadAll<LevelPacksConfig>(string.Empty)[0]);
            var packID = args.Length > 0 ? args[0] : config.NumPacks - 1;
            if (config.GetPack(packID) == null)
                return false;
            var numLevels = config.GetPack(packID).NumLevels;
            var fillUpTo = args.Length > 1 ? args[1] : numLevels + 1;
            if (generator == null)
            {
                generator = new GameObject("LevelGenerator").AddComponent<ExampleLevelGenerator>();
                Object.DontDestroyOnLoad(generator);
            }
            // One baker, as in the editor, where its pack is changed between bakes.
            if (baker == null)
            {
                baker = new GameObject("LevelBaker").AddComponent<LevelBaker>();
                Object.DontDestroyOnLoad(baker);
            }
            var directory = Path.Combine(Path.GetTempPath(), "example-bake-" + Guid.NewGuid().ToString("N"));
            baker.levelPacksConfig = config;
            baker.directory = directory;
            baker.levelPackID = packID;
            baker.fillUpTo = fillUpTo;
            baker.enlargePackSize = fillUpTo >= numLevels;
            Console.WriteLine($"bake: pack {packID} ({numLevels} levels) up to level {fillUpTo}, into {directory}");
            // Start hooks the baker to the generator.
            Host.Frame();
            baker.Bake();
            Host.Run(Math.Max(Settle, (fillUpTo + 2) * Host.FrameStep));
            return true;
        }

        /// <summary>
        /// The screen: the active objects by depth with their texts, switch states, positions and
        /// scales, the tab screen in view, the playing audio and the mixer snapshot.
        /// </summary>
        private static void Show()
        {
            foreach (var root in Host.Roots)
                Print(root.transform, 0);
            var audio = Host.Roots.SelectMany(root => root.GetComponentsInChildren<AudioSource>())
                .Where(source => source.isPlaying).Select(source => source.clip.name + (source.loop ? " (loop)" : ""));
            Console.WriteLine("audio: " + string.Join(", ", audio));
            Console.WriteLine("mixer: " + (AudioMixerSnapshot.Current != null ? AudioMixerSnapshot.Current.name : "none"));
        }

        private static void Print(Transform t, int depth)
        {
            var go = t.gameObject;
            if (!go.activeSelf)
                return;
            var line = new string(' ', 2 * depth) + go.name;
            var text = go.GetComponent<Text>();
            if (text != null && text.text.Length > 0)
                line += " \"" + text.text + "\"";
            if (go.GetComponent<Image>() is Image image && image.sprite != null)
                line += " sprite " + image.sprite.name;
            if (go.GetComponent<TabToggle>() is TabToggle tabToggle)
                line += (bool)Build.Get(tabToggle, "isActive") ? " [on]" : " [off]";
            if (go.GetComponent<TapToggle>() is TapToggle toggle)
                line += ((Image)Build.Get(toggle, "activeImage")).gameObject.activeSelf ? " [on]" : " [off]";
            // Where layout put it, when moved or scaled: slid away or shrunk to nothing is out of sight.
            if (t is RectTransform rect && (rect.anchoredPosition.x != 0 || rect.anchoredPosition.y != 0))
                line += FormattableString.Invariant($" pos ({rect.anchoredPosition.x:0.#}, {rect.anchoredPosition.y:0.#})");
            if (t.localScale.x != 1)
                line += FormattableString.Invariant($" scale {t.localScale.x:0.##}");
            if (go.GetComponent<Camera>() is Camera camera && camera.enabled)
                line += FormattableString.Invariant($" background ({camera.backgroundColor.r:0.##}, {camera.backgroundColor.g:0.##}, {camera.backgroundColor.b:0.##})");
            var group = go.GetComponent<CanvasGroup>();
            if (group != null && group.alpha == 0)
                line += " (transparent)";
            if (t.parent != null && t.parent.GetComponent<ScreenContainer>() != null && InView(t))
                line += " (in view)";
            Console.WriteLine(line);
            for (var i = 0; i < t.childCount; i++)
                Print(t.GetChild(i), depth + 1);
        }
    }
}
