// Stand-in for the Unity engine's PlayerPrefs: the values live in memory, and Save() writes every
// one to a file in the user's home folder, which the next start reads back, as a device keeps them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, object> values;

        static PlayerPrefs()
        {
            file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-playerprefs");
        }

        /// <summary>
        /// Forgets every value and writes no file from now on: a new device, for a test.
        /// </summary>
        internal static void Reset()
        {
            file = null;
            values = new Dictionary<string, object>();
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    if (File.Exists(file))
                    {
                        foreach (string[] entry in File.ReadAllLines(file).Select(line => line.Split('\t')))
                        {
                            values[entry[1]] = entry[0] == "int" ? int.Parse(entry[2], CultureInfo.InvariantCulture) : entry[2];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            if (file == null) return;
            File.WriteAllLines(file, Values.Select(entry =>
                (entry.Value is int ? "int" : "string") + "\t" + entry.Key + "\t" + entry.Value));
        }
    }
}
