// Stand-in for Xamarin.Essentials' Preferences: kept in a JSON file under the user's folder, or in
// the file that the PHONE_PREFERENCES environment variable names.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object Gate = new object();

        static string FilePath => Environment.GetEnvironmentVariable("PHONE_PREFERENCES") ??
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".phone", "preferences.json");

        /// <summary>
        /// Each call reads the whole file again, and only string values are kept, unlike the typed
        /// overloads and platform store of Xamarin.Essentials.
        /// </summary>
        static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
            : new Dictionary<string, string>();

        static void Change(Action<Dictionary<string, string>> change)
        {
            lock (Gate)
            {
                var values = Load();
                change(values);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
            }
        }

        public static bool ContainsKey(string key) { lock (Gate) return Load().ContainsKey(key); }

        public static string Get(string key, string defaultValue)
        {
            lock (Gate) return Load().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void Set(string key, string value) => Change(v => v[key] = value);

        public static void Remove(string key) => Change(v => v.Remove(key));
    }
}
