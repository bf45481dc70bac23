// Stand-in for the Unity engine's PlayerPrefs, kept in a plain text file (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // One "key<TAB>type<TAB>value" line a key (type int, float or string); \, tab, newline and return escaped.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, (string type, string value)> prefs = new Dictionary<string, (string, string)>();
        static string path;
        static bool loaded;

        // Host-facing: where the prefs live; default $PET_PREFS, else playerprefs.txt in the current directory.
        public static string FilePath
        {
            get => path ??= Environment.GetEnvironmentVariable("PET_PREFS") is string p && p != "" ? p : Path.GetFullPath("playerprefs.txt");
            set { path = value; loaded = false; Load(); }
        }

        public static int GetInt(string key, int defaultValue = 0)
            => Get(key, "int") is string s && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f)
            => Get(key, "float") is string s && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, "string") ?? defaultValue;

        public static void SetInt(string key, int value) => Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, "string", value ?? "");

        public static bool HasKey(string key) { Load(); return prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { Load(); if (prefs.Remove(key)) Write(); }
        public static void DeleteAll() { Load(); prefs.Clear(); Write(); }
        public static void Save() { Load(); Write(); }

        static string Get(string key, string type)
        {
            Load();
            return prefs.TryGetValue(key, out var e) && e.type == type ? e.value : null;
        }

        /// <summary>
        /// Every set writes the whole file at once, unlike Unity, which keeps changes in memory
        /// until Save is called or the application quits.
        /// </summary>
        static void Set(string key, string type, string value)
        {
            Load();
            prefs[key] = (type, value);
            Write();
        }

        internal static void Reload() => loaded = false;

        static void Load()
        {
            if (loaded) return;
            loaded = true;
            prefs.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                var parts = line.Split('\t');
                if (parts.Length == 3) prefs[Unescape(parts[0])] = (parts[1], Unescape(parts[2]));
            }
        }

        static void Write()
        {
            var sb = new StringBuilder();
            foreach (var kv in prefs) sb.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.type).Append('\t').Append(Escape(kv.Value.value)).Append('\n');
            var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
