// Stand-in for Unity's UnityEngine.JsonUtility (the engine is not rebuilt here): Unity's serialized-field rules over Newtonsoft.Json.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj, bool prettyPrint = false) =>
            obj == null ? "" : Fields.Write(obj, true).ToString(prettyPrint ? Formatting.Indented : Formatting.None);

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            var target = Fields.NewInstance(type);
            Fields.Read(Parse(json), target);
            Fields.FillDefaults(target, false);
            return target;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (!string.IsNullOrEmpty(json)) Fields.Read(Parse(json), objectToOverwrite);
        }

        internal static JObject Parse(string json)
        {
            try
            {
                return JToken.Parse(json) as JObject ?? throw new ArgumentException("JSON parse error: the root is not an object.");
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
        }
    }
}
