// Stand-in for Unity's UnityEngine.JsonUtility (the engine is not rebuilt here): Unity's serialized-field rules over Newtonsoft.Json.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) => obj == null ? "" : Fields.Write(obj, true).ToString(Formatting.None);

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        private static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            var target = Fields.NewInstance(type);
            Fields.Read(Parse(json), target);
            Fields.FillDefaults(target, false);
            return target;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            var parsed = Parse(json);
            // Read into a blank object first, so a value of the wrong type leaves the object as it was.
            Fields.Read(parsed, Fields.NewInstance(objectToOverwrite.GetType()));
            Fields.Read(parsed, objectToOverwrite);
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
