// Stand-in for the Unity engine (not Unity's code): PlayerPrefs, Application, Debug, Resources,
// JsonUtility and the Inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    /// <summary>
    /// Kept in a file under the user's config folder, written at the end of each frame, so that
    /// the next start of the program restores them.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool changed;

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "unity3d", "PlayerPrefs.json");

        static Dictionary<string, object> Values => values ??= Read();

        static Dictionary<string, object> Read()
        {
            var read = new Dictionary<string, object>();
            if (File.Exists(FilePath))
            {
                foreach (var (key, entry) in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)))
                {
                    read[key] = entry[0] == "int" ? int.Parse(entry[1], CultureInfo.InvariantCulture)
                        : entry[0] == "float" ? float.Parse(entry[1], CultureInfo.InvariantCulture)
                        : entry[1];
                }
            }

            return read;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static float GetFloat(string key)
        {
            return Values.TryGetValue(key, out var value) && value is float number ? number : 0f;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            changed = true;
        }

        /// <summary>Writes the changes to the file.</summary>
        public static void Save()
        {
            if (!changed)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values.ToDictionary(entry => entry.Key,
                entry => new[] { entry.Value is int ? "int" : entry.Value is float ? "float" : "string",
                    Convert.ToString(entry.Value, CultureInfo.InvariantCulture) })));
            changed = false;
        }

        internal static void Reload()
        {
            values = null;
            changed = false;
        }
    }

    /// <summary>
    /// dataPath here is the program's own folder. A Unity player gives its data folder beside the
    /// executable.
    /// </summary>
    public static class Application
    {
        /// <summary>The folder the program runs from.</summary>
        public static string dataPath => AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

        /// <summary>The frame loop stops after this frame.</summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    /// <summary>The assets that the player holds under each path; the host supplies them.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, List<Object>> assets = new Dictionary<string, List<Object>>();

        /// <summary>
        /// Add has no counterpart in Unity, which builds Resources into the player. Here LoadAll
        /// sees only what was added, in the order it was added.
        /// </summary>
        public static void Add(string path, params Object[] objects)
        {
            if (!assets.TryGetValue(path, out var list))
            {
                assets[path] = list = new List<Object>();
            }

            list.AddRange(objects);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return assets.TryGetValue(path, out var list) ? list.OfType<T>().ToArray() : new T[0];
        }
    }

    /// <summary>Public and [SerializeField] fields, through System.Text.Json.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions compact = Options(false);
        static readonly JsonSerializerOptions pretty = Options(true);

        static JsonSerializerOptions Options(bool indented)
        {
            return new JsonSerializerOptions
            {
                WriteIndented = indented,
                TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { SerializedFieldsOnly } }
            };
        }

        static void SerializedFieldsOnly(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object)
            {
                return;
            }

            info.Properties.Clear();
            foreach (var field in info.Type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Every public field is kept, so unlike Unity's JsonUtility, a public field marked
                // [NonSerialized] is still written and read here.
                if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                {
                    var property = info.CreateJsonPropertyInfo(field.FieldType, field.Name);
                    property.Get = field.GetValue;
                    property.Set = field.SetValue;
                    info.Properties.Add(property);
                }
            }
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : compact);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, compact);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Nothing in this namespace is called; this type keeps the using lines compiling.</summary>
    public static class SceneManager
    {
    }
}
