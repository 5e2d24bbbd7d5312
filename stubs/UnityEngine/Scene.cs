// Part of the UnityEngine stand-in (not a Unity type): the scene's objects, coroutines, timers and pending destroys.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly ConcurrentQueue<Action> mainQueue = new ConcurrentQueue<Action>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        private static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        internal static int mainThread = Thread.CurrentThread.ManagedThreadId;
        internal static bool inFrame;

        /// <summary>
        /// Outside a frame, this stub counts any thread that is not a thread-pool thread as the
        /// main thread, so such threads may start coroutines. Unity accepts only its own main
        /// thread.
        /// </summary>
        private static bool IsMainThread =>
            Thread.CurrentThread.ManagedThreadId == mainThread || (!inFrame && !Thread.CurrentThread.IsThreadPoolThread);

        internal static void Register(Component c) => components.Add(c);

        internal static void RefreshTree(GameObject go)
        {
            foreach (var c in go.components.ToArray()) c.RefreshState();
            foreach (var child in go.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        internal static void Each(string method, Func<Component, bool> when)
        {
            foreach (var c in components.ToArray())
            {
                if (c.live && !c.destroyed && when(c)) Lifecycle.Call(c, method);
            }
        }

        internal static void RunStarts()
        {
            foreach (var c in components.ToArray())
            {
                if (!c.live || c.started || c.destroyed) continue;
                c.started = true;
                if (Lifecycle.Call(c, "Start") is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            // As in Unity, only the main thread may start one.
            if (!IsMainThread) throw new InvalidOperationException("StartCoroutine can only be called from the main thread.");
            var co = new Coroutine(owner, routine);
            Begin(co);
            return co;
        }

        private static void Begin(Coroutine co)
        {
            if (!co.owner.gameObject.activeInScene)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{co.owner.name}' is inactive!");
                co.done = true;
                return;
            }
            coroutines.Add(co);
            Step(co);
        }

        internal static void StopCoroutines(Component owner)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner == (object)owner) co.stopped = true;
            }
        }

        private static void Step(Coroutine co)
        {
            co.steppedFrame = Time.frameCount;
            while (true)
            {
                var top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    co.done = true;
                    return;
                }
                if (co.stopped) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count > 0) continue;
                    co.done = true;
                    return;
                }
                if (top.Current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = top.Current;
                if (co.wait is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
        }

        private static bool Alive(Coroutine co) => !co.done && !co.stopped && !co.owner.destroyed;

        private static bool Ready(Coroutine co) => co.wait switch
        {
            WaitForSeconds _ => Time.time + 1e-4f >= co.resumeAt,
            WaitForEndOfFrame _ => false,
            AsyncOperation op => op.isDone,
            Coroutine other => other.done || other.stopped,
            _ => true
        };

        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (!Alive(co)) continue;
                if (endOfFrame ? co.wait is WaitForEndOfFrame : co.steppedFrame != Time.frameCount && Ready(co)) Step(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(i => i.owner == owner && i.method == method);

        internal static void RunInvokes()
        {
            foreach (var item in invokes.ToArray())
            {
                if (Time.time + 1e-4f < item.due) continue;
                invokes.Remove(item);
                if (!item.owner.destroyed) Lifecycle.Call(item.owner, item.method);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj != null) destroys.Add((obj, Time.time + delay));
        }

        internal static void RunDestroys()
        {
            foreach (var item in destroys.ToArray())
            {
                if (Time.time + 1e-4f < item.due) continue;
                destroys.Remove(item);
                DestroyNow(item.obj);
            }
            coroutines.RemoveAll(co => !Alive(co));
            components.RemoveAll(c => c.destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                DestroyTree(go);
                var parent = go.transform.parent;
                if (parent != null) parent.children.Remove(go.transform);
                else roots.Remove(go);
            }
            else if (obj is Transform t)
            {
                Debug.LogError("Can't destroy Transform component of '" + t.name + "'.");
            }
            else if (obj is Component c)
            {
                c.DestroyNow();
                c.gameObject.components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (var c in go.components.ToArray().Reverse()) c.DestroyNow();
            foreach (var child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
            go.destroyed = true;
        }

        internal static AsyncOperation LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out var build))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            var op = new AsyncOperation();
            mainQueue.Enqueue(() =>
            {
                foreach (var root in roots.ToArray())
                {
                    if (!root.dontDestroyOnLoad) DestroyNow(root);
                }
                build();
                op.isDone = true;
            });
            return op;
        }

        /// <summary>Copies an object tree: new objects and components first, then field values pointed at the clones.</summary>
        internal static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = CloneObjects(original, map);
            clone.name = original.name + "(Clone)";
            foreach (var pair in map.ToArray())
            {
                if (pair.Key is Component c && !(c is Transform)) Fields.CopySerialized(c, pair.Value, map);
            }
            clone.asset = false;
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            else
            {
                roots.Add(clone);
                RefreshTree(clone);
            }
            return clone;
        }

        private static GameObject CloneObjects(GameObject original, Dictionary<Object, Object> map)
        {
            var source = original.transform;
            var clone = new GameObject(original.name, true, source is RectTransform) { activeFlag = original.activeFlag };
            map[original] = clone;
            map[source] = clone.transform;
            // Only local position, local scale and, for a RectTransform, sizeDelta are copied from
            // the source. Unlike Unity's Instantiate, the source's rotation and the other
            // RectTransform values, such as anchors and pivot, are not copied.
            clone.transform.localPosition = source.localPosition;
            clone.transform.localScale = source.localScale;
            if (source is RectTransform rect) ((RectTransform)clone.transform).sizeDelta = rect.sizeDelta;
            foreach (var c in original.components.Skip(1))
            {
                if (c.destroyed) continue;
                var copy = (Component)Fields.NewInstance(c.GetType());
                copy.gameObject = clone;
                if (copy is Behaviour b) b.enabledSelf = ((Behaviour)c).enabledSelf;
                clone.components.Add(copy);
                Register(copy);
                map[c] = copy;
            }
            foreach (var child in source.children)
            {
                CloneObjects(child.gameObject, map).transform.SetParent(clone.transform, false);
            }
            return clone;
        }
    }
}
