// Stand-in for Xamarin.Essentials 1.8.1 (its netstandard build throws): Preferences and SecureStorage,
// kept as JSON files in the app's data folder (env var SYRABEX_DATA_DIR, default ~/.syrabex).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly KeyFile _file = new KeyFile("preferences.json");

        public static string Get(string key, string defaultValue) => _file.Get(key) ?? defaultValue;

        public static int Get(string key, int defaultValue) => _file.Get(key) is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;

        public static bool Get(string key, bool defaultValue) => _file.Get(key) is string s ? bool.Parse(s) : defaultValue;

        // Kept as DateTime.ToBinary, as the real library does, so the kind survives.
        public static DateTime Get(string key, DateTime defaultValue) => _file.Get(key) is string s ? DateTime.FromBinary(long.Parse(s, CultureInfo.InvariantCulture)) : defaultValue;

        public static void Set(string key, string value) => _file.Set(key, value);

        public static void Set(string key, int value) => _file.Set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, bool value) => _file.Set(key, value.ToString());

        public static void Set(string key, DateTime value) => _file.Set(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));

        public static void Remove(string key) => _file.Set(key, null);

        public static void Clear() => _file.Clear();
    }

    public static class SecureStorage
    {
        /// <summary>
        /// Values sit as plain text in a JSON file in this stub, unlike Xamarin.Essentials, which
        /// keeps them in the platform keychain or keystore.
        /// </summary>
        static readonly KeyFile _file = new KeyFile("securestorage.json");

        /// <summary>
        /// Null when the key was never stored.
        /// </summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(_file.Get(key));

        public static Task SetAsync(string key, string value)
        {
            _file.Set(key, value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A key/value file in the data folder; read again whenever the folder changes, rewritten on every change.
    /// </summary>
    internal class KeyFile
    {
        readonly string _name;
        readonly object _lock = new object();
        string _path;
        Dictionary<string, string> _values;

        public KeyFile(string name)
        {
            _name = name;
        }

        Dictionary<string, string> Values()
        {
            var path = Path.Combine(DeviceHost.DataFolder, _name);
            if (path != _path)
            {
                _path = path;
                _values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>() : new Dictionary<string, string>();
            }
            return _values;
        }

        public string Get(string key)
        {
            lock (_lock)
            {
                return Values().TryGetValue(key, out var value) ? value : null;
            }
        }

        public void Set(string key, string value)
        {
            lock (_lock)
            {
                var values = Values();
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }
                Save();
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                Values().Clear();
                Save();
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(_values, Formatting.Indented));
        }
    }
}
