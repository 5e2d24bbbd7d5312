// Part of the UnityEngine stand-in (not a Unity type): Unity's serialized-field rules, used by AddComponent,
// Instantiate, Resources and JsonUtility.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    internal static class Fields
    {
        /// <summary>
        /// FillDefaults nests at most three levels deep here, while Unity's serializer goes down to
        /// ten levels.
        /// </summary>
        private const int MaxDepth = 3;
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> Cache = new ConcurrentDictionary<Type, FieldInfo[]>();
        private static readonly Type[] Core =
        {
            typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject),
            typeof(Transform), typeof(RectTransform), typeof(GameObject)
        };

        [ThreadStatic] private static List<Type> filling;

        internal static object NewInstance(Type type) => type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
            ? Activator.CreateInstance(type, true)
            : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);

        private static bool IsEngine(Type t) => t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal);

        private static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];

        internal static bool IsSerializable(Type t, bool element = false)
        {
            if (t.IsPrimitive || t == typeof(string) || t.IsEnum || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray || IsList(t)) return !element && (!t.IsArray || t.GetArrayRank() == 1) && IsSerializable(ElementType(t), true);
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsGenericType
                && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);
        }

        /// <summary>Public or [SerializeField] instance fields, not [NonSerialized]; every field of an engine stand-in.</summary>
        internal static FieldInfo[] Serialized(Type type) => Cache.GetOrAdd(type, t =>
        {
            var list = new List<FieldInfo>();
            for (; t != null && t != typeof(object) && !Core.Contains(t); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !IsSerializable(f.FieldType)) continue;
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)) || IsEngine(t)) list.Add(f);
                }
            }
            return list.ToArray();
        });

        /// <summary>Unity never leaves serialized fields null: strings, arrays, lists, [Serializable] classes and
        /// (with objects) placeholders for Object references.</summary>
        internal static void FillDefaults(object target, bool objects = true)
        {
            var type = target.GetType();
            if (IsEngine(type)) return;
            filling ??= new List<Type>();
            filling.Add(type);
            try
            {
                foreach (var f in Serialized(type))
                {
                    if (f.FieldType.IsValueType) continue;
                    var value = f.GetValue(target);
                    if (value == null)
                    {
                        value = MakeDefault(f.FieldType, f.Name, target as Component, objects);
                        if (value != null) f.SetValue(target, value);
                    }
                    else if (!(value is Object) && !(value is string) && filling.Count < MaxDepth)
                    {
                        foreach (var item in value is IList list ? list.Cast<object>() : new[] { value })
                        {
                            if (item != null && !(item is Object) && !item.GetType().IsValueType && !(item is string)) FillDefaults(item, objects);
                        }
                    }
                }
            }
            finally
            {
                filling.RemoveAt(filling.Count - 1);
            }
        }

        private static object MakeDefault(Type type, string name, Component owner, bool objects)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (IsList(type)) return NewInstance(type);
            if (type.IsAbstract || !objects && typeof(Object).IsAssignableFrom(type)) return null;
            return filling.Count >= MaxDepth || filling.Contains(type) ? null : MakeObject(type, name, owner, objects);
        }

        private static object MakeObject(Type type, string name, Component owner, bool objects)
        {
            if (!typeof(Object).IsAssignableFrom(type))
            {
                var plain = NewInstance(type);
                FillDefaults(plain, objects);
                return plain;
            }
            // A null GameObject or Component field is given a placeholder object. It is a child of
            // the owner's object, or a prefab when there is no owner or the field name contains
            // "prefab". Unity leaves such a field null.
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go;
                if (owner == null || name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    go = Host.CreatePrefab(name);
                }
                else
                {
                    go = new GameObject(name, true);
                    go.transform.SetParent(owner.transform, false);
                }
                return type == typeof(GameObject) ? go : go.AddComponent(type);
            }
            // Any other asset field is given a blank instance named after the field. In Unity an
            // unassigned asset field stays null.
            var asset = (Object)NewInstance(type);
            asset.name = name;
            FillDefaults(asset);
            return asset;
        }

        internal static void CopySerialized(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (var f in Serialized(source.GetType())) f.SetValue(target, Copy(f.GetValue(source), map));
        }

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                case string _:
                    return value;
                case Object o:
                    return map.TryGetValue(o, out var clone) ? clone : o;
                case Array array:
                    var newArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (var i = 0; i < array.Length; i++) newArray.SetValue(Copy(array.GetValue(i), map), i);
                    return newArray;
                case IList list:
                    var newList = (IList)NewInstance(list.GetType());
                    foreach (var item in list) newList.Add(Copy(item, map));
                    return newList;
            }
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || !IsSerializable(type)) return value;
            var copy = type.IsValueType ? value : NewInstance(type);
            if (!type.IsValueType) CopySerialized(value, copy, map);
            return copy;
        }

        internal static void Read(JObject json, object target)
        {
            foreach (var f in Serialized(target.GetType()))
            {
                if (json.TryGetValue(f.Name, out var token)) f.SetValue(target, ReadValue(token, f.FieldType, f.GetValue(target)));
            }
        }

        private static object ReadValue(JToken token, Type type, object existing)
        {
            if (token.Type == JTokenType.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return token.Type == JTokenType.String ? (string)token : token.ToString();
            try
            {
                if (type.IsEnum) return token.Type == JTokenType.String ? Enum.Parse(type, (string)token, true) : Enum.ToObject(type, (long)token);
                if (type.IsPrimitive) return token.ToObject(type);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                throw new ArgumentException($"JSON: {token} is not a {type.Name}", e);
            }
            if (type.IsArray || IsList(type))
            {
                if (!(token is JArray items)) throw new ArgumentException($"JSON: expected an array, got {token.Type}");
                var element = ElementType(type);
                var values = items.Select(item => ReadValue(item, element, null)).ToArray();
                if (!type.IsArray) return values.Aggregate((IList)NewInstance(type), (l, v) => { l.Add(v); return l; });
                var array = Array.CreateInstance(element, values.Length);
                Array.Copy(values, array, values.Length);
                return array;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                // A string is taken as a Resources path, and an object with a "type" key is built
                // inline. Unity's JsonUtility does neither.
                if (token.Type == JTokenType.String) return Resources.Load((string)token, type);
                var inline = token is JObject o && o["type"] != null ? Resources.FromJson(o, null) : null;
                return type.IsInstanceOfType(inline) ? inline : null;
            }
            if (!(token is JObject obj)) throw new ArgumentException($"JSON: expected an object for {type.Name}, got {token.Type}");
            var target = existing ?? NewInstance(type);
            if (existing == null && !type.IsValueType) FillDefaults(target, false);
            Read(obj, target);
            return target;
        }

        internal static JToken Write(object value, bool top = false)
        {
            switch (value)
            {
                case Object _ when top:
                    break;
                case null:
                case Object _:
                    // Object references nested in the value are written as null. Unity's
                    // JsonUtility writes them as an instanceID.
                    return JValue.CreateNull();
                case string _:
                    return new JValue(value);
                case Enum e:
                    return new JValue(Convert.ToInt64(e));
                case IEnumerable items:
                    return new JArray(items.Cast<object>().Select(item => Write(item)));
            }
            if (value.GetType().IsPrimitive) return new JValue(value);
            var json = new JObject();
            foreach (var f in Serialized(value.GetType())) json[f.Name] = Write(f.GetValue(value));
            return json;
        }
    }
}
