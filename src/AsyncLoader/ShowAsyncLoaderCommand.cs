/*
 * Creates and shows the loader window, then dispatches the hide signal after three seconds of real
 * time.
 */
using System.Collections;
using UnityEngine;
using PrineRex.Strange;
using PrineRex.Utils.Behaviours;
using PrineRex.Windows;

namespace PrineRex.AsyncLoader
{
    public class ShowAsyncLoaderCommand : TapCommand
    {
        [Inject]
        private WindowFactory windowFactory;

        [Inject]
        private HideAsyncLoaderSignal hideAsyncLoader;
        
        public override void Execute()
        {
            windowFactory.CreateWindow<AsyncLoaderWindow>().Show(0);
            CoroutineManager.StartCoroutine(HideAfter(3f));
            // Retain keeps the command alive while the coroutine runs. The Release after the hide
            // signal lets the command finish.
            Retain();
        }

        private IEnumerator HideAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            hideAsyncLoader.Dispatch();
            Release();
        }
    }
}
