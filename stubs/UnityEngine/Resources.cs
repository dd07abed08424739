// Stand-in for Unity's Resources, PlayerPrefs and Application: assets are the files under
// Assets/Resources beside the program, by path without extension; PlayerPrefs live in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        static string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (prefabs.TryGetValue(path, out Func<GameObject> build))
            {
                return new Prefab { build = build, name = Path.GetFileName(path) };
            }
            string dir = Path.Combine(root, Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            Object asset = file == null ? null : Asset(file);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        // a folder's assets in name order
        public static T[] LoadAll<T>(string path) where T : Object =>
            Directory.GetFiles(Path.Combine(root, path)).OrderBy(f => f, StringComparer.Ordinal).Select(Asset).OfType<T>().ToArray();

        static Object Asset(string file)
        {
            Object asset;
            switch (Path.GetExtension(file))
            {
                case ".xml": asset = new TextAsset { text = File.ReadAllText(file) }; break;
                // Images, sounds, animations and fonts become empty objects that carry only the
                // file name, unlike Unity, which loads their content.
                case ".png": asset = new Sprite(); break;
                case ".wav": asset = new AudioClip(); break;
                case ".anim": asset = new AnimationClip(); break;
                case ".ttf": asset = new Font(); break;
                default: return null;
            }
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public static class PlayerPrefs
    {
        public static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Game", "PlayerPrefs.txt");

        static Dictionary<string, string> Read() => File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        /// <summary>
        /// Each Set rereads and rewrites the whole file at once, unlike Unity, which keeps changes
        /// in memory until PlayerPrefs.Save or quit.
        /// </summary>
        static void Write(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;
        public static string GetString(string key) => Read().GetValueOrDefault(key, "");
        public static void SetInt(string key, int value) => Write(key, value.ToString());
        public static void SetString(string key, string value) => Write(key, value);
    }

    public static class Application
    {
        /// <summary>
        /// Fixed in this stub, while Unity reports the version from the player settings.
        /// </summary>
        public static string version = "1.0";
    }
}
