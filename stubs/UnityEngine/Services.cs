// A stand-in for the Unity engine's saved values, keyboard and application services, which
// cannot be had here. The host reads what the scripts asked for and acts on it.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Ints and floats by key, in memory; once the host names a file with UseFile, they are read
    /// from it and every change is written back to it.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static void UseFile(string path)
        {
            values.Clear();
            file = path;
            if (!File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                var part = line.Split('\t');
                if (part[1] == "int")
                    values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                else
                    values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { values[key] = value; Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }

        static void Save()
        {
            if (file == null)
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "float") + "\t"
                + ((System.IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture)));
        }
    }

    public enum KeyCode { D }

    public static class Input
    {
        /// <summary>The keys that the host holds down this frame.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Application
    {
        /// <summary>The level that LoadLevel asked for, until the host loads it and clears this.</summary>
        public static string levelToLoad;
        /// <summary>The addresses that OpenURL handed to the host, in order.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        public static void LoadLevel(string name) { levelToLoad = name; }
        public static void OpenURL(string url) { openedURLs.Add(url); }
    }
}
