// Stand-in for Unity's renderers, materials, TextMesh, ParticleSystem, Vector4, Color32, RenderTexture and Texture2D's pixels: nothing is drawn, the state set is kept.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] materials_;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>One material unless the scene gives others.</summary>
        public Material[] materials { get => materials_ ??= new[] { new Material() }; set => materials_ = value; }

        /// <summary>An axis-aligned box at the transform's position: Size scaled by lossyScale (rotation is ignored).</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale, size = Size;
                return new Bounds(transform.position, new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z)));
            }
        }
        /// <summary>Unscaled size: a 1x1x1 unit box.</summary>
        internal virtual Vector3 Size => Vector3.one;
    }

    public class MeshRenderer : Renderer { }

    /// <summary>Stand-in for Unity's SpriteRenderer.</summary>
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        /// <summary>The sprite's pixel size at 100 pixels per unit (Unity's default), flat in z; 1x1x1 without a sprite.</summary>
        internal override Vector3 Size =>
            sprite != null && sprite.texture != null ? new Vector3(sprite.rect.width / 100f, sprite.rect.height / 100f, 0) : base.Size;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Material : Object
    {
        /// <summary>Shader properties as set, by name (for tests).</summary>
        public readonly Dictionary<string, float> Floats = new Dictionary<string, float>();
        public readonly Dictionary<string, Color> Colors = new Dictionary<string, Color>();
        public readonly Dictionary<string, Texture> Textures = new Dictionary<string, Texture>();

        public Texture mainTexture { get => Textures.GetValueOrDefault("_MainTex"); set => Textures["_MainTex"] = value; }
        public void SetFloat(string name, float value) => Floats[name] = value;
        public float GetFloat(string name) => Floats.GetValueOrDefault(name);
        public void SetColor(string name, Color value) => Colors[name] = value;
        public void SetTexture(string name, Texture value) => Textures[name] = value;
    }

    public class ParticleSystem : Component
    {
        /// <summary>As in Unity: on by default, the system starts when its object becomes active.</summary>
        public bool playOnAwake = true;
        bool playing;
        float stoppedAt = float.NegativeInfinity;
        /// <summary>Unity's default startLifetime: after Stop the particles already out live this long.</summary>
        const float lifetime = 5;
        /// <summary>Plays (looping) from Play; after Stop it still counts as playing until its last particle has died.</summary>
        public bool isPlaying => playing || Time.time < stoppedAt + lifetime;
        public bool isStopped => !isPlaying;
        public void Play() { playing = true; stoppedAt = float.NegativeInfinity; }
        public void Stop() { if (playing) stoppedAt = Time.time; playing = false; }
        internal override void Enabled() { if (playOnAwake) Play(); }
        internal override void Disabled() { playing = false; stoppedAt = float.NegativeInfinity; }
    }

    /// <summary>Only as the scripts use it: a colour lerped as four numbers.</summary>
    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 Lerp(Vector4 a, Vector4 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector4(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
        }
        public static implicit operator Vector4(Color c) => new Vector4(c.r, c.g, c.b, c.a);
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color32(Color c) => new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        static byte Byte(float v) => (byte)System.Math.Round(Mathf.Clamp01(v) * 255);
    }

    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public partial class Texture2D
    {
        TextureFormat format = TextureFormat.RGBA32;
        Color32[] pixels;
        Color32[] Pixels => pixels ??= new Color32[width * height];

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { format = textureFormat; }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height) Pixels[y * width + x] = color;
        }
        public Color32[] GetPixels32() => (Color32[])Pixels.Clone();
        /// <summary>A block of blockWidth x blockHeight pixels, rows from the bottom, with its lower left corner at (x, y).</summary>
        public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    if (x + i >= 0 && y + j >= 0 && x + i < width && y + j < height) Pixels[(y + j) * width + x + i] = colors[j * blockWidth + i];
        }
        /// <summary>Nothing is rendered, so the pixels read from RenderTexture.active are opaque black.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            var black = new Color32(0, 0, 0, 255);
            for (int j = 0; j < (int)source.height; j++)
                for (int i = 0; i < (int)source.width; i++)
                    SetPixel(destX + i, destY + j, black);
        }
        public void Apply() { }

        /// <summary>Takes the size from the PNG's header; the pixels are not decoded.</summary>
        public bool LoadImage(byte[] data)
        {
            var t = FromPng(name, data);
            if (t.width <= 0 || t.height <= 0) return false;
            width = t.width; height = t.height; this.data = data; pixels = null;
            return true;
        }

        /// <summary>A real PNG of the pixels (RGB for RGB24, otherwise RGBA); a texture read from a file and never drawn on gives that file back.</summary>
        public byte[] EncodeToPNG()
        {
            if (pixels == null && data != null) return data;
            bool alpha = format != TextureFormat.RGB24;
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                var row = new byte[1 + width * (alpha ? 4 : 3)];
                for (int y = height - 1; y >= 0; y--)
                {
                    int k = 1;
                    for (int x = 0; x < width; x++)
                    {
                        var p = Pixels[y * width + x];
                        row[k++] = p.r; row[k++] = p.g; row[k++] = p.b;
                        if (alpha) row[k++] = p.a;
                    }
                    z.Write(row, 0, row.Length);
                }
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            BigEndian(header, 0, width); BigEndian(header, 4, height);
            header[8] = 8; header[9] = (byte)(alpha ? 6 : 2);
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void BigEndian(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var b = new byte[12 + data.Length];
            BigEndian(b, 0, data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(b, 8 + data.Length, (int)~crc);
            s.Write(b, 0, b.Length);
        }
    }
}
