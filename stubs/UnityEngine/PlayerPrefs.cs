// Stand-in for the Unity engine: PlayerPrefs, a key/value store that Save writes to a file and the
// next run reads back. The file is PlayerPrefs.FilePath, from PLAYERPREFS_FILE or the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Path.GetTempPath(), "game-playerprefs.json");

        /// <summary>Where Save writes; setting it reloads the store from that file.</summary>
        public static string FilePath
        {
            get => filePath;
            set { filePath = value; values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(filePath))
                    foreach (var entry in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(filePath)))
                        values[entry.Key] = entry.Value[0] == "i" ? int.Parse(entry.Value[1], Invariant)
                            : entry.Value[0] == "f" ? float.Parse(entry.Value[1], Invariant) : (object)entry.Value[1];
                return values;
            }
        }

        static readonly IFormatProvider Invariant = System.Globalization.CultureInfo.InvariantCulture;

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static void SetString(string key, string value) => Values[key] = value;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();

        /// <summary>Writes each value with its type: ["s"|"i"|"f", text].</summary>
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            var typed = new Dictionary<string, string[]>();
            foreach (var entry in Values)
                typed[entry.Key] = entry.Value is int i ? new[] { "i", i.ToString(Invariant) }
                    : entry.Value is float f ? new[] { "f", f.ToString("R", Invariant) } : new[] { "s", (string)entry.Value };
            File.WriteAllText(filePath, JsonSerializer.Serialize(typed));
        }

        /// <summary>Every key and its value, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All() => Values;
    }
}
