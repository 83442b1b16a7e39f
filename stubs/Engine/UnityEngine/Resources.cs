// Stand-in for Unity's Resources: prefabs registered by name, and files under Assets/Resources/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        /// <summary>Files already imported: as in Unity, loading the same asset again gives the same object.</summary>
        static readonly Dictionary<(string, bool), Object> loaded = new Dictionary<(string, bool), Object>();
        static string root;

        /// <summary>The Assets folder: the nearest one above the working folder or the program, unless a test points elsewhere.</summary>
        public static string Root
        {
            get => root ??= FindAssets(Directory.GetCurrentDirectory()) ?? FindAssets(AppContext.BaseDirectory) ?? "Assets";
            set => root = value;
        }
        static string FindAssets(string dir)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Assets"))) return Path.Combine(d.FullName, "Assets");
            return null;
        }

        /// <summary>Registers a prefab (or another asset) under its name: it leaves the scene and is only a template.</summary>
        public static T Register<T>(string name, T asset) where T : Object
        {
            if (asset is GameObject g) MarkAsset(g);
            registered[name] = asset;
            return asset;
        }
        static void MarkAsset(GameObject g)
        {
            g.asset = true;
            Engine.Live.Remove(g);
            foreach (Transform t in g.transform) MarkAsset(t.gameObject);
        }
        public static void Clear() { registered.Clear(); loaded.Clear(); }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (registered.TryGetValue(path, out var o) && type.IsInstanceOfType(o)) return o;
            string dir = Path.Combine(Root, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            foreach (var file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f))
            {
                bool sprite = type == typeof(Sprite);
                if (!loaded.TryGetValue((file, sprite), out var asset))
                    loaded[(file, sprite)] = asset = FromFile(file, sprite ? type : typeof(Object));
                if (asset != null && type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        /// <summary>A file as the asset Unity would import it as: text, sound or picture.</summary>
        internal static Object FromFile(string file, Type type) => FromBytes(Path.GetFileName(file), File.ReadAllBytes(file), type);

        /// <summary>A file's name and content as the asset Unity would import it as (AssetBundle uses this too).</summary>
        internal static Object FromBytes(string file, byte[] bytes, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            // Only these extensions become assets; any other file gives null, whereas Unity also
            // imports files such as .html or .yaml as text, .ogg or .mp3 as sound and .jpg as a
            // picture.
            Object asset = Path.GetExtension(file).ToLowerInvariant() switch
            {
                ".txt" or ".json" or ".bytes" or ".csv" or ".xml" => new TextAsset(new StreamReader(new MemoryStream(bytes)).ReadToEnd()) { name = name },
                ".wav" => AudioClip.FromWav(name, bytes),
                ".png" when type == typeof(Sprite) => Sprite.Create(Texture2D.FromPng(name, bytes)),
                ".png" => Texture2D.FromPng(name, bytes),
                _ => null,
            };
            return asset != null && type.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
        public static AudioClip Create(string name, float length) => new AudioClip { name = name, length = length };
        /// <summary>Reads the length from a RIFF/WAVE file's fmt and data chunks.</summary>
        internal static AudioClip FromWav(string name, byte[] b)
        {
            int byteRate = 1, data = 0;
            for (int i = 12; i + 8 <= b.Length;)
            {
                string id = System.Text.Encoding.ASCII.GetString(b, i, 4);
                int size = BitConverter.ToInt32(b, i + 4);
                if (id == "fmt ") byteRate = Math.Max(1, BitConverter.ToInt32(b, i + 16));
                if (id == "data") { data = size; break; }
                i += 8 + size + (size & 1);
            }
            return new AudioClip { name = name, length = (float)data / byteRate };
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public partial class Texture2D : Texture
    {
        internal byte[] data;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// The PNG signature is not checked and no pixels are decoded: only the width and height at
        /// bytes 16 and 20 are read, whereas Unity decodes the image.
        /// </summary>
        internal static Texture2D FromPng(string name, byte[] png) =>
            new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = name, data = png };
        static int BigEndian(byte[] b, int i) => b.Length < i + 4 ? 0 : b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect => new Rect(0, 0, texture?.width ?? 0, texture?.height ?? 0);
        public static Sprite Create(Texture2D texture) => new Sprite { texture = texture, name = texture.name };
        /// <summary>
        /// The rect and pivot are ignored and the sprite always covers the whole texture, whereas
        /// Unity cuts the sprite from the given rect around the given pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture);
    }
}
