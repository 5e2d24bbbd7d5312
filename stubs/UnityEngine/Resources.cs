// Stand-in for Unity's UnityEngine.Resources (the engine is not rebuilt here): assets are JSON files under
// Resources/ beside the program, {"type": "Namespace.Class", ...serialized fields}; missing ones become placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Resources.Load returns null for a path with no asset, while this stub builds a
    /// placeholder of the requested type instead. It gives null only for a JSON type name that
    /// matches no loaded type, or for a requested type that is abstract.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> Loaded = new Dictionary<string, Object>();

        private static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (Scene.prefabs.TryGetValue(path, out var prefab)) return Adapt(prefab, systemTypeInstance);
            if (!Loaded.TryGetValue(path, out var asset))
            {
                var file = Path.Combine(Root, path + ".json");
                asset = File.Exists(file) ? FromJson(JsonUtility.Parse(File.ReadAllText(file)), path) : Placeholder(path, systemTypeInstance);
                if (asset == null) return null;
                Loaded[path] = asset;
            }
            return Adapt(asset, systemTypeInstance);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(Root, f).Replace('\\', '/'))
                .OrderBy(p => p, StringComparer.Ordinal)
                .Select(p => Load(p.Substring(0, p.Length - ".json".Length), typeof(Object)))
                .OfType<T>()
                .ToArray();
        }

        /// <summary>An asset from its JSON; with a path it is cached before its fields are read (references may loop back).</summary>
        internal static Object FromJson(JObject json, string path)
        {
            var typeName = (string)json["type"];
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                Debug.LogError($"Resources: unknown type '{typeName}' in '{path}'");
                return null;
            }
            var asset = (Object)Fields.NewInstance(type);
            asset.name = path == null ? type.Name : path.Split('/').Last();
            if (path != null) Loaded[path] = asset;
            Fields.Read(json, asset);
            Fields.FillDefaults(asset);
            return asset;
        }

        private static Object Placeholder(string path, Type type)
        {
            var name = path.Split('/').Last();
            if (type == typeof(GameObject)) return Host.CreatePrefab(name);
            if (typeof(Component).IsAssignableFrom(type))
            {
                var prefab = Host.CreatePrefab(name);
                prefab.AddComponent(type);
                return prefab;
            }
            if (type.IsAbstract) return null;
            var asset = (Object)Fields.NewInstance(type);
            asset.name = name;
            Fields.FillDefaults(asset);
            return asset;
        }

        private static Object Adapt(Object asset, Type type)
        {
            if (type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }
    }
}
