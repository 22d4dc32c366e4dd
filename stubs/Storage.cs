// Stand-in for the Unity engine, written for the scripts in src/: PlayerPrefs kept in one file in
// the current folder, JsonUtility handed on to System.Text.Json, and Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.json";
        internal static Dictionary<string, string> values;

        // Read back from the file at first use.
        static Dictionary<string, string> Values()
        {
            if (values == null)
            {
                values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
            }
            return values;
        }

        public static void SetString(string key, string value)
        {
            Values()[key] = value;
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values().TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values().ContainsKey(key);
        }

        public static void Save()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(Values()));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
        }
    }

    public static class JsonUtility
    {
        // Public fields only, as Unity's.
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }

    public static class Application
    {
        // There is no browser here: the address is written to standard output.
        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }
}
