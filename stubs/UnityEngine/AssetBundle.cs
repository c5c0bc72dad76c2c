// Stand-in of the Unity engine: AssetBundle, a plain zip whose entries become assets by their
// extension (text and bytes as TextAsset, anything else a blank placeholder of its type, named after
// the entry); the first entry is mainAsset. A .prefab entry may list, one a line, the components of
// the object ("Animation") and of its children ("body/SkinnedMeshRenderer"). Also Font and Shader,
// which hold only their names.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Font : Object { }

    public class Shader : Object
    {
        public static int globalMaximumLOD { get; set; } = int.MaxValue;
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static void SetGlobalTexture(string propertyName, Texture tex) { }
    }

    internal static class Assets
    {

        /// <summary>The type an entry of that file name is, by its extension.</summary>
        static Type TypeOf(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".prefab": return typeof(GameObject);
                case ".mat": return typeof(Material);
                case ".png": case ".jpg": case ".tga": case ".psd": return typeof(Texture2D);
                case ".ttf": case ".otf": case ".fontsettings": return typeof(Font);
                case ".shader": return typeof(Shader);
                case ".anim": return typeof(AnimationClip);
                case ".asset": case ".mesh": return typeof(Mesh);
                default: return typeof(TextAsset);
            }
        }

        /// <summary>The asset of a file: of its own type, or a blank one of the asked type when that
        /// differs; null when the asked type cannot be made.</summary>
        internal static Object Make(string fileName, byte[] bytes, Type asked)
        {
            Type own = TypeOf(fileName);
            Type type = asked == null || asked.IsAssignableFrom(own) ? own : asked;
            string name = Path.GetFileNameWithoutExtension(fileName);
            Object asset;
            if (type == typeof(TextAsset)) asset = new TextAsset(bytes);
            else if (type == typeof(GameObject)) asset = Prefab(name, bytes);
            else if (type == typeof(Material)) asset = new Material(string.Empty);
            else if (type == typeof(Texture2D)) asset = new Texture2D(1, 1);
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null && !typeof(Component).IsAssignableFrom(type))
                asset = (Object)Activator.CreateInstance(type);
            else return null;
            asset.name = name;
            return asset;
        }

        /// <summary>A prefab: an asset, not part of a level (kept on level loads), with the components
        /// its text lists on itself and on children of the named paths.</summary>
        static GameObject Prefab(string name, byte[] bytes)
        {
            GameObject go = new GameObject(name);
            Object.DontDestroyOnLoad(go);
            foreach (string line in System.Text.Encoding.UTF8.GetString(bytes).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                GameObject owner = go;
                string[] parts = line.Split('/');
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    Transform child = owner.transform.Find(parts[i]);
                    if (child == null) (child = new GameObject(parts[i]).transform).SetParent(owner.transform, false);
                    owner = child.gameObject;
                }
                owner.AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + parts[parts.Length - 1], true));
            }
            return go;
        }
    }

    public class AssetBundle : Object
    {
        readonly List<KeyValuePair<string, byte[]>> m_entries = new List<KeyValuePair<string, byte[]>>();
        readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>();

        internal static AssetBundle FromZip(byte[] data)
        {
            AssetBundle bundle = new AssetBundle();
            using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    if (entry.FullName.EndsWith("/")) continue;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Stream s = entry.Open()) s.CopyTo(ms);
                        bundle.m_entries.Add(new KeyValuePair<string, byte[]>(entry.FullName, ms.ToArray()));
                    }
                }
            }
            return bundle;
        }

        Object Get(int i, Type type)
        {
            string key = m_entries[i].Key + "|" + type;
            if (!m_loaded.TryGetValue(key, out Object o) || !o)
                m_loaded[key] = o = Assets.Make(Path.GetFileName(m_entries[i].Key), m_entries[i].Value, type);
            return o;
        }

        public Object mainAsset { get { return m_entries.Count == 0 ? null : Get(0, null); } }


        int IndexOf(string name)
        {
            return m_entries.FindIndex(e => Path.GetFileNameWithoutExtension(e.Key) == name || e.Key == name);
        }

        public Object Load(string name) { return Load(name, typeof(Object)); }
        public Object Load(string name, Type type)
        {
            int i = IndexOf(name);
            return i < 0 ? null : Get(i, type == typeof(Object) ? null : type);
        }

        public Object[] LoadAll() { return LoadAll(typeof(Object)); }
        public Object[] LoadAll(Type type)
        {
            return Enumerable.Range(0, m_entries.Count).Select(i => Get(i, null)).Where(o => o != null && type.IsInstanceOfType(o)).ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_loaded.Values) if (o) Object.DestroyImmediate(o);
            m_loaded.Clear();
            DestroyNow();
        }
    }
}
