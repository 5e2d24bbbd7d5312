// Host-side: not in Unity. The frame loop and scene set-up that the Unity player does; the example and tests call it.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public static class Host
    {
        // Host-side: not in Unity.
        public const float FrameStep = 1f / 30f;

        private static readonly object KeyLock = new object();
        private static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
        private static HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();

        // Host-side: not in Unity.
        public static event Action Tick;

        // Host-side: not in Unity.
        public static event Action QuitRequested;

        // Host-side: not in Unity.
        public static IReadOnlyList<GameObject> Roots => Scene.roots.ToArray();

        // Host-side: not in Unity.
        public static void Frame()
        {
            Scene.mainThread = Thread.CurrentThread.ManagedThreadId;
            Scene.inFrame = true;
            try
            {
                Time.frameCount++;
                Time.deltaTime = FrameStep;
                Time.time = Time.frameCount * FrameStep;
                lock (KeyLock)
                {
                    frameKeys = pendingKeys;
                    pendingKeys = new HashSet<KeyCode>();
                }
                while (Scene.mainQueue.TryDequeue(out var action)) Safe(action);
                Scene.RunStarts();
                Scene.Each("Update", c => c.started);
                Scene.RunCoroutines(false);
                Scene.RunInvokes();
                Scene.Each("LateUpdate", c => c.started);
                foreach (var handler in Tick?.GetInvocationList() ?? Array.Empty<Delegate>()) Safe((Action)handler);
                Scene.RunCoroutines(true);
                Scene.RunDestroys();
                frameKeys = new HashSet<KeyCode>();
            }
            finally
            {
                Scene.inFrame = false;
            }
        }

        // Host-side: not in Unity.
        public static void Run(float seconds)
        {
            var frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1e-3));
            for (var i = 0; i < frames; i++) Frame();
        }

        // Host-side: not in Unity.
        public static void RunOnMainThread(Action action) => Scene.mainQueue.Enqueue(action);

        // Host-side: not in Unity.
        public static void PressKey(KeyCode key)
        {
            lock (KeyLock) pendingKeys.Add(key);
        }

        // Host-side: not in Unity.
        public static void RegisterScene(string name, Action build) => Scene.builders[name] = build;

        // Host-side: not in Unity.
        public static void RegisterPrefab(string resourcePath, GameObject prefab) => Scene.prefabs[resourcePath] = prefab;

        // Host-side: not in Unity.
        public static GameObject CreatePrefab(string name) => new GameObject(name, true);

        internal static bool IsKeyUp(KeyCode key) => frameKeys.Contains(key);

        internal static void RaiseQuit() => QuitRequested?.Invoke();

        private static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }
    }
}
