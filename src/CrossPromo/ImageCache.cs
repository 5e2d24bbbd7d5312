using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Collections;
using System.Threading.Tasks;
using PrineRex.Utils.Behaviours;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.CrossPromo
{
    /// <summary>
    /// Loads promo images from a file path, a file url or an http(s) url, once per url. Callbacks
    /// run on the main thread; a failed load is logged and never calls back.
    /// </summary>
    public static class ImageCache
    {
        private static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
        private static readonly HttpClient client = new HttpClient();

        public static void Load(string url, UnityAction<Sprite> callback)
        {
            Sprite sprite;
            if (sprites.TryGetValue(url, out sprite))
            {
                callback(sprite);
                return;
            }

            // The read runs on a task, which a coroutine waits for on the main thread.
            CoroutineManager.StartCoroutine(OnRead(url, Task.Run(() => Read(url)), callback));
        }

        private static async Task<byte[]> Read(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return await client.GetByteArrayAsync(uri);
            }

            return File.ReadAllBytes(uri != null && uri.IsFile ? uri.LocalPath : url);
        }

        private static IEnumerator OnRead(string url, Task<byte[]> task, UnityAction<Sprite> callback)
        {
            while (!task.IsCompleted)
                yield return null;

            Sprite sprite;
            if (!sprites.TryGetValue(url, out sprite))
            {
                var texture = new Texture2D(2, 2);
                if (task.IsFaulted || !texture.LoadImage(task.Result))
                {
                    Debug.LogWarningFormat("[ImageCache] Failed to load image: {0}. Error: {1}", url, task.IsFaulted ? task.Exception.GetBaseException().Message : "not an image");
                    yield break;
                }
                sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                sprite.name = url;
                sprites[url] = sprite;
            }

            callback(sprite);
        }
    }
}
