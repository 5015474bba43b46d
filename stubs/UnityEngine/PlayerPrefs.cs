// Stand-in for the game engine, not the engine itself: PlayerPrefs kept in one file, so a saved value
// survives a restart of the process. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Host side: where the file is. Each line is key, type (i or f) and value, tab-separated.
        public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        private static Dictionary<string, object> values;

        // The first use reads the file.
        private static Dictionary<string, object> Values => values ??= Load();

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save() =>
            File.WriteAllLines(path, Values.Select(p => string.Join("\t", p.Key, p.Value is int ? "i" : "f", Convert.ToString(p.Value, CultureInfo.InvariantCulture))));

        // Host side.
        public static void DeleteAll() => Values.Clear();

        internal static void Unload() => values = null;

        private static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            foreach (var fields in File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')) : Enumerable.Empty<string[]>())
            {
                loaded[fields[0]] = fields[1] == "i" ? int.Parse(fields[2], CultureInfo.InvariantCulture) : (object)float.Parse(fields[2], CultureInfo.InvariantCulture);
            }
            return loaded;
        }
    }
}
