using System.IO;
using UnityEngine;

namespace PrineRex.Utils.Files
{
    public static class AssetFile
    {
        /// <summary>
        /// Writes the asset to directory/name.json as {"type": "Namespace.Class", ...its serialized
        /// fields}.
        /// </summary>
        public static void Write(string directory, Object asset)
        {
            var fields = JsonUtility.ToJson(asset);
            var json = "{\"type\": \"" + asset.GetType().FullName + "\"" + (fields.Length > 2 ? ", " + fields.Substring(1) : "}");
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, asset.name + ".json"), json);
        }
    }
}
