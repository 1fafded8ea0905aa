// Stand-in for the Unity engine: asset bundles, read from a plain zip archive of named assets, their load requests and the bundle manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A bundle: a zip whose entries are its assets by path. A text entry loads as a TextAsset, a picture as a
    /// Texture2D, a sound as an AudioClip, "AssetBundleManifest" as the manifest. No art ships: any other asset
    /// (held or not) is a blank object of the type asked, a GameObject when any Object is asked; a new GameObject
    /// is handed to EngineLoop.AssetLoaded first, so that a host may fill it; as an asset it runs nothing, while
    /// its copies are active and wake. A name matches an entry by its path
    /// or its file name without extension; each asset is made once while the bundle is loaded.
    /// </summary>
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads the archive; null when the bytes are not one.</summary>
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                AssetBundle bundle = new AssetBundle();
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        MemoryStream ms = new MemoryStream();
                        using (Stream s = e.Open()) s.CopyTo(ms);
                        bundle.m_Entries[e.FullName.ToLowerInvariant()] = ms.ToArray();
                    }
                return bundle;
            }
            catch (InvalidDataException e)
            {
                Debug.LogError("AssetBundle: not an archive: " + e.Message);
                return null;
            }
        }

        public string[] GetAllAssetNames() { return new List<string>(m_Entries.Keys).ToArray(); }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            string path = Find(name) ?? name;
            if (m_Loaded.TryGetValue(path, out Object asset) && asset != null && type.IsInstanceOfType(asset)) return asset;
            asset = Make(path, m_Entries.TryGetValue(path, out byte[] bytes) ? bytes : null, type);
            m_Loaded[path] = asset;
            return asset;
        }

        /// <summary>The load is done on the next frame.</summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            EngineLoop.Post(() => { request.asset = LoadAsset(name, type); request.isDone = true; });
            return request;
        }

        /// <summary>Drops the archive; with unloadAllLoadedObjects also destroys the assets made from it.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_Loaded.Values) DestroyImmediate(o);
            m_Loaded.Clear();
            m_Entries.Clear();
        }

        string Find(string name)
        {
            foreach (string path in m_Entries.Keys)
                if (path.Equals(name, StringComparison.OrdinalIgnoreCase) || Path.GetFileNameWithoutExtension(path).Equals(name, StringComparison.OrdinalIgnoreCase))
                    return path;
            return null;
        }

        static Object Make(string path, byte[] bytes, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (bytes != null && name == "assetbundlemanifest") return new AssetBundleManifest(Encoding.UTF8.GetString(bytes)) { m_Name = "AssetBundleManifest" };
            if (bytes != null && (ext == ".txt" || ext == ".xml" || ext == ".bytes" || ext == ".json")) return new TextAsset(name, bytes);
            if ((bytes != null && (ext == ".jpg" || ext == ".png")) || type == typeof(Texture2D))
            {
                Texture2D tex = new Texture2D(2, 2) { name = name };
                if (bytes != null) tex.LoadImage(bytes);
                return tex;
            }
            if ((bytes != null && (ext == ".mp3" || ext == ".wav" || ext == ".ogg")) || type == typeof(AudioClip)) return AudioClip.Create(name, 0, 1, 44100, false);
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            if (type == typeof(TextAsset)) return new TextAsset(name, new byte[0]);
            GameObject go = new GameObject(name) { m_Asset = true, m_Keep = true };
            EngineLoop.RaiseAssetLoaded(name, go);
            return go;
        }
    }

    /// <summary>An asset load from a bundle; yield it to wait until isDone.</summary>
    public sealed class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// <summary>
    /// The list of bundles, read from a text of one line per bundle: its name, its hash (32 hex digits), then the
    /// bundles it depends on.
    /// </summary>
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> m_Lines = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                string[] words = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0) m_Lines[words[0]] = words;
            }
        }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            return m_Lines.TryGetValue(assetBundleName, out string[] words) && words.Length > 1 ? Hash128.Parse(words[1]) : default(Hash128);
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            return m_Lines.TryGetValue(assetBundleName, out string[] words) && words.Length > 2 ? words[2..] : new string[0];
        }
    }
}
