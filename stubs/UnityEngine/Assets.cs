// Stand-in for the Unity engine's assets: TextAsset, ScriptableObject, Resources (files under
// Application.dataPath + "/Resources/") and AssetBundle (a zip archive of named entries).
// An asset's kind comes from its file extension (the AssetFiles table): .png/.jpg a Texture2D,
// .prefab a GameObject template (plain JSON form, see Prefab.cs), .shader a Shader (named by its
// `Shader "Name"` line, else by its file name; its tags from its first SubShader's
// `Tags { "Key"="Value" ... }`), .ogg/.wav/.mp3 an AudioClip (a WAV file gives its
// length, the others stay at 0), .anim an AnimationClip (its length from the
// m_StartTime and m_StopTime lines of Unity's text form), .asset a ScriptableObject (Prefab.cs's
// JSON form: { "type": "TypeName", "fields": { ... } }), .mesh a Mesh and .mat a Material (their
// members in Prefab.cs's "fields" form: { "vertices": [[x, y, z], ...], "triangles": [...], ... },
// { "shader": "Name", "renderQueue": 2450 }), .controller a RuntimeAnimatorController (its states,
// each playing a clip of its name: { "states": ["idle", "run"] }), .unity a scene (the bundle becomes a
// streamed scene bundle), anything else (.txt, .bytes, .json, .lua, .xml, .csv...) a TextAsset.
// Assets other than shaders are named by their file name without the last extension; LoadAsset
// and Resources.Load match names case-insensitively, with or without extension and folder.
// Bundle CRC rule: the crc given to LoadFromFile/LoadFromMemory/GetAssetBundle, when non-zero, must
// equal the CRC-32 (zip's polynomial) of the whole bundle file, or the load fails (null and an
// error). A bundle is identified by that CRC and its length: loading one while a bundle with the
// same bytes is loaded fails, as Unity refuses a second copy of a loaded bundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        /// <summary>The bytes read as text; a byte-order mark picks the encoding, UTF-8 otherwise.</summary>
        public string text
        {
            get { return new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true).ReadToEnd(); }
        }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }

        public long dataSize { get { return m_Bytes.Length; } }

        public override string ToString()
        {
            return text;
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>A new instance of a ScriptableObject type; Awake and OnEnable run at once, as in Unity.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || type.IsAbstract || !typeof(ScriptableObject).IsAssignableFrom(type))
            {
                Debug.LogError("Instance of " + type + " couldn't be created because it is not a ScriptableObject type or is abstract.");
                return null;
            }
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            foreach (string message in new[] { "Awake", "OnEnable" })
            {
                System.Reflection.MethodInfo m = MonoBehaviour.FindMessage(type, message);
                try
                {
                    if (m != null && m.GetParameters().Length == 0)
                    {
                        m.Invoke(so, null);
                    }
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e);
                }
            }
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }
    }

    /// <summary>How an asset file becomes an engine object, by its extension. Kinds not listed are TextAssets.</summary>
    internal static class AssetFiles
    {
        internal struct Kind
        {
            public Type type;
            public Func<string, byte[], Object> load;

            public Kind(Type type, Func<string, byte[], Object> load)
            {
                this.type = type;
                this.load = load;
            }
        }

        static readonly Dictionary<string, Kind> s_Kinds = new Dictionary<string, Kind>(StringComparer.OrdinalIgnoreCase)
        {
            { ".png", new Kind(typeof(Texture2D), LoadTexture) },
            { ".jpg", new Kind(typeof(Texture2D), LoadTexture) },
            { ".prefab", new Kind(typeof(GameObject), (name, data) => Prefabs.Read(Encoding.UTF8.GetString(data), name)) },
            { ".shader", new Kind(typeof(Shader), LoadShader) },
            { ".ogg", new Kind(typeof(AudioClip), LoadAudio) },
            { ".wav", new Kind(typeof(AudioClip), LoadAudio) },
            { ".mp3", new Kind(typeof(AudioClip), LoadAudio) },
            { ".anim", new Kind(typeof(AnimationClip), LoadClip) },
            { ".asset", new Kind(typeof(ScriptableObject), (name, data) => Prefabs.ReadAsset(Encoding.UTF8.GetString(data), name)) },
            { ".mesh", new Kind(typeof(Mesh), (name, data) => Prefabs.ReadAsset(Encoding.UTF8.GetString(data), name, new Mesh())) },
            { ".mat", new Kind(typeof(Material), (name, data) => Prefabs.ReadAsset(Encoding.UTF8.GetString(data), name, new Material((Shader)null))) },
            { ".controller", new Kind(typeof(RuntimeAnimatorController), LoadController) },
            { ".unity", new Kind(null, null) }
        };

        static readonly Kind s_Text = new Kind(typeof(TextAsset), (name, data) => new TextAsset(data));

        static Kind KindOf(string file)
        {
            Kind kind;
            return s_Kinds.TryGetValue(Path.GetExtension(file), out kind) ? kind : s_Text;
        }

        internal static bool IsScene(string file)
        {
            return KindOf(file).type == null;
        }

        /// <summary>Whether the file's asset can be given where a type is asked for.</summary>
        internal static bool Fits(string file, Type type)
        {
            Type kind = KindOf(file).type;
            return kind != null && type.IsAssignableFrom(kind);
        }

        internal static Object Load(string file, byte[] data)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            Object asset = KindOf(file).load(name, data);
            if (asset != null && !(asset is GameObject) && !(asset is Shader))
            {
                asset.name = name;
            }
            return asset;
        }

        /// <summary>Whether an asset name as a caller gives it names the file: with or without folder and extension, any case.</summary>
        internal static bool Matches(string file, string name)
        {
            string f = file.Replace('\\', '/').ToLowerInvariant();
            string n = name.Replace('\\', '/').ToLowerInvariant();
            string shortName = f.Substring(f.LastIndexOf('/') + 1);
            return n == f || n == StripExtension(f) || n == shortName || n == StripExtension(shortName);
        }

        static string StripExtension(string f)
        {
            int dot = f.LastIndexOf('.');
            return dot > f.LastIndexOf('/') ? f.Substring(0, dot) : f;
        }

        static Object LoadTexture(string name, byte[] data)
        {
            Texture2D t = new Texture2D(2, 2);
            if (!t.LoadImage(data))
            {
                Debug.LogError("Texture '" + name + "' is not a PNG or JPG image.");
                return null;
            }
            return t;
        }

        static Object LoadShader(string name, byte[] data)
        {
            string text = Encoding.UTF8.GetString(data);
            Match m = Regex.Match(text, "Shader\\s+\"([^\"]+)\"");
            Shader shader = Shader.Find(m.Success ? m.Groups[1].Value : name);
            string tags = Regex.Match(text, "SubShader\\s*\\{[^{}]*Tags\\s*\\{([^}]*)\\}").Groups[1].Value;
            foreach (Match tag in Regex.Matches(tags, "\"([^\"]*)\"\\s*=\\s*\"([^\"]*)\""))
            {
                shader.m_Tags[tag.Groups[1].Value] = tag.Groups[2].Value;
            }
            return shader;
        }

        static Object LoadController(string name, byte[] data)
        {
            RuntimeAnimatorController controller = new RuntimeAnimatorController();
            using (JsonDocument doc = JsonDocument.Parse(data))
            {
                foreach (JsonElement state in doc.RootElement.GetProperty("states").EnumerateArray())
                {
                    controller.m_Clips.Add(new AnimationClip { name = state.GetString() });
                }
            }
            return controller;
        }

        /// <summary>A clip that plays nothing; a RIFF WAVE file's length is its data size over its byte rate.</summary>
        static Object LoadAudio(string name, byte[] data)
        {
            AudioClip clip = new AudioClip();
            if (data.Length >= 12 && Encoding.ASCII.GetString(data, 8, 4) == "WAVE")
            {
                int byteRate = 0;
                for (int pos = 12; pos + 8 <= data.Length; )
                {
                    string id = Encoding.ASCII.GetString(data, pos, 4);
                    int size = BitConverter.ToInt32(data, pos + 4);
                    if (id == "fmt " && pos + 20 <= data.Length)
                    {
                        byteRate = BitConverter.ToInt32(data, pos + 16);
                    }
                    else if (id == "data" && byteRate > 0)
                    {
                        clip.length = (float)size / byteRate;
                    }
                    pos += 8 + size + (size & 1);
                }
            }
            return clip;
        }

        static Object LoadClip(string name, byte[] data)
        {
            string text = Encoding.UTF8.GetString(data);
            Func<string, float> read = key =>
            {
                Match m = Regex.Match(text, key + ":\\s*([-+0-9.eE]+)");
                return m.Success ? float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) : 0f;
            };
            return new AnimationClip { length = read("m_StopTime") - read("m_StartTime") };
        }

        static uint[] s_CrcTable;

        internal static uint Crc32(byte[] data)
        {
            if (s_CrcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }
                    table[n] = c;
                }
                s_CrcTable = table;
            }
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc = s_CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// <summary>Assets read from the files under Application.dataPath + "/Resources/", each read once and kept.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Find(path, systemTypeInstance);
            if (file == null)
            {
                return null;
            }
            Object asset;
            if (s_Cache.TryGetValue(file, out asset) && asset != null)
            {
                return asset;
            }
            asset = AssetFiles.Load(file, File.ReadAllBytes(file));
            s_Cache[file] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest { asset = Load(path, type) };
            request.SetDone();
            return request;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        /// <summary>The file a Resources path names: each folder and the file name matched in any case, any extension.</summary>
        static string Find(string path, Type type)
        {
            string dir = Application.dataPath + "/Resources";
            string[] parts = path.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
            {
                dir = !Directory.Exists(dir) ? null : Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal)
                    .FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
            }
            if (dir == null || parts.Length == 0 || !Directory.Exists(dir))
            {
                return null;
            }
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault(f =>
                string.Equals(Path.GetFileNameWithoutExtension(f), parts[parts.Length - 1], StringComparison.OrdinalIgnoreCase)
                && !f.EndsWith(".meta", StringComparison.Ordinal) && AssetFiles.Fits(f, type));
        }

        /// <summary>Forgets a loaded asset, so that the next load reads it again. Not for game objects.</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component || assetToUnload is AssetBundle)
            {
                Debug.LogError("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components / AssetBundles or GameManagers");
                return;
            }
            foreach (string key in s_Cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToList())
            {
                s_Cache.Remove(key);
            }
            AssetBundle.Forget(assetToUnload);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.SetDone();
            return op;
        }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public sealed class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get { return allAssets.Length > 0 ? allAssets[0] : null; } }
        public Object[] allAssets { get; internal set; }
    }

    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        string m_Identity;
        List<KeyValuePair<string, byte[]>> m_Entries;
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

        AssetBundle()
        {
        }

        public bool isStreamedSceneAssetBundle { get; private set; }

        public static AssetBundle LoadFromFile(string path)
        {
            return LoadFromFile(path, 0u);
        }

        public static AssetBundle LoadFromFile(string path, uint crc)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return Open(bytes, crc, path, Path.GetFileName(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return LoadFromMemory(binary, 0u);
        }

        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            return Open(binary, crc, "Memory", "");
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return Done(LoadFromFile(path));
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return Done(LoadFromMemory(binary));
        }

        static AssetBundleCreateRequest Done(AssetBundle bundle)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest { assetBundle = bundle };
            request.SetDone();
            return request;
        }

        static AssetBundle Open(byte[] bytes, uint crc, string source, string name)
        {
            uint actual = AssetFiles.Crc32(bytes);
            if (crc != 0 && crc != actual)
            {
                Debug.LogError("CRC Mismatch. Provided " + crc + ", calculated " + actual + " from data. Will not load AssetBundle '" + source + "'");
                return null;
            }
            string identity = actual + ":" + bytes.Length;
            if (s_Loaded.Any(b => b.m_Identity == identity))
            {
                Debug.LogError("The AssetBundle '" + source + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.Name.Length > 0))
                    {
                        MemoryStream data = new MemoryStream();
                        using (Stream s = entry.Open())
                        {
                            s.CopyTo(data);
                        }
                        entries.Add(new KeyValuePair<string, byte[]>(entry.FullName, data.ToArray()));
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError(source == "Memory" ? "Failed to decompress data for the AssetBundle 'Memory'." : "Unable to read header from archive file: " + source);
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            bundle.name = name;
            bundle.m_Identity = identity;
            bundle.m_Entries = entries;
            bundle.isStreamedSceneAssetBundle = entries.Any(e => AssetFiles.IsScene(e.Key));
            s_Loaded.Add(bundle);
            return bundle;
        }

        /// <summary>The asset an entry holds, read at its first load and kept until Unload.</summary>
        Object Get(KeyValuePair<string, byte[]> entry)
        {
            Object asset;
            if (!m_Assets.TryGetValue(entry.Key, out asset) || asset == null)
            {
                AssetBundle outer = Prefabs.s_Bundle;
                Prefabs.s_Bundle = this;
                asset = AssetFiles.Load(entry.Key, entry.Value);
                Prefabs.s_Bundle = outer;
                m_Assets[entry.Key] = asset;
            }
            return asset;
        }

        IEnumerable<KeyValuePair<string, byte[]>> Entries(Type type)
        {
            if (isStreamedSceneAssetBundle)
            {
                Debug.LogError("This method cannot be used on a streamed scene AssetBundle.");
                return Enumerable.Empty<KeyValuePair<string, byte[]>>();
            }
            return m_Entries.Where(e => AssetFiles.Fits(e.Key, type));
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return (T)LoadAsset(name, typeof(T));
        }

        public Object LoadAsset(string name, Type type)
        {
            foreach (KeyValuePair<string, byte[]> entry in Entries(type))
            {
                if (AssetFiles.Matches(entry.Key, name))
                {
                    return Get(entry);
                }
            }
            return null;
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            Object asset = LoadAsset(name, type);
            return Request(asset == null ? new Object[0] : new[] { asset });
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return LoadAssetAsync(name, typeof(Object));
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(typeof(Object));
        }

        public Object[] LoadAllAssets(Type type)
        {
            return Entries(type).Select(Get).Where(a => a != null).ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            return Request(LoadAllAssets(type));
        }

        static AssetBundleRequest Request(Object[] assets)
        {
            AssetBundleRequest request = new AssetBundleRequest { allAssets = assets };
            request.SetDone();
            return request;
        }

        /// <summary>The entry paths, lower-cased, as Unity lists asset paths.</summary>
        public string[] GetAllAssetNames()
        {
            return m_Entries.Where(e => !AssetFiles.IsScene(e.Key)).Select(e => e.Key.ToLowerInvariant()).ToArray();
        }

        public bool Contains(string name)
        {
            return m_Entries.Any(e => AssetFiles.Matches(e.Key, name));
        }

        /// <summary>Frees the bundle; with true, the assets it loaded are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in m_Assets.Values)
                {
                    DestroyImmediate(asset, true);
                }
            }
            DestroyNow();
        }

        internal override void DestroyNow()
        {
            s_Loaded.Remove(this);
            m_Assets.Clear();
            base.DestroyNow();
        }

        internal static void Forget(Object asset)
        {
            foreach (AssetBundle bundle in s_Loaded)
            {
                foreach (string key in bundle.m_Assets.Where(p => ReferenceEquals(p.Value, asset)).Select(p => p.Key).ToList())
                {
                    bundle.m_Assets.Remove(key);
                }
            }
        }
    }
}
