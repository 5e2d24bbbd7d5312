/*
 * Routes Escape key releases to registered back handlers: registering starts one shared per-frame
 * polling coroutine, and each release sorts the handlers and calls Back on the first only.
 */
using System.Collections;
using System.Collections.Generic;
using PrineRex.Utils.Behaviours;
using UnityEngine;

namespace PrineRex.Back
{
    public static class BackManager
    {
        private static readonly List<BackHandler> handlers = new List<BackHandler>();
        private static Coroutine coroutine;

        public static void RegisterHandler(BackHandler handler)
        {
            // Duplicates are ignored, so a handler is stored once.
            if (!handlers.Contains(handler))
            {
                handlers.Add(handler);   
            }
            TryStartUpdate();
        }

        public static void RemoveHandler(BackHandler handler)
        {
            handlers.Remove(handler);
        }

        private static void Refresh()
        {
            handlers.Sort(BackHandler.Compare);
        }

        private static void TryStartUpdate()
        {
            // Only the first registration starts the polling loop; later calls reuse it.
            if (coroutine == null)
            {
                coroutine = CoroutineManager.StartCoroutine(Update());
            }
        }

        private static IEnumerator Update()
        {
            while (true)
            {
                CheckInput();
                yield return null;
            }
        }

        private static void CheckInput()
        {
            if (Input.GetKeyUp(KeyCode.Escape) && handlers.Count > 0)
            {
                // Sorted just before use, so index 0 is whichever handler BackHandler.Compare
                // ranks first at that moment.
                Refresh();
                handlers[0].Back();
            }
        }
    }
}
