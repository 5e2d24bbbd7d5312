// Stand-in for Firebase's Firebase.Extensions.TaskExtension (outside library; replacement written from
// its callers): a task's continuation runs on the engine's main thread, in the next frame.
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        public static Task ContinueWithOnMainThread(this Task task, Action<Task> continuation)
        {
            return task.ContinueWith(done => Host.RunOnMainThread(() => continuation(done)));
        }
    }
}
