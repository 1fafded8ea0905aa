// Stand-in for the Unity engine: Texture, Texture2D (pixels kept in memory; PNG read and written through the BigGustave package, JPEG through Jpeg.cs) and RenderTexture.
using System;
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, ETC_RGB4 = 34 }

    /// <summary>Base of textures; holds size and sampling settings.</summary>
    public class Texture : Object
    {
        internal int m_Width, m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    /// <summary>A texture whose pixels live in memory.</summary>
    public sealed class Texture2D : Texture
    {
        Color[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        /// <summary>
        /// The mipmap argument is ignored and no mip levels are kept, unlike Unity, which allocates
        /// a mip chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_Width = width;
            m_Height = height;
            this.format = format;
            m_Pixels = new Color[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        public Color GetPixel(int x, int y)
        {
            if (m_Pixels.Length == 0) return Color.clear;
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return m_Pixels[y * m_Width + x];
        }

        /// <summary>
        /// Takes the single nearest pixel by truncating u and v times the size, where Unity blends
        /// the four surrounding pixels.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_Width), (int)(v * m_Height)); }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = color;
        }

        public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }

        public void SetPixels(Color[] colors) { SetPixels(0, 0, m_Width, m_Height, colors); }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth && j * blockWidth + i < colors.Length; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }

        public void Apply() { }

        /// <summary>
        /// Leaves pixels and format unchanged, unlike Unity, which compresses the texture.
        /// </summary>
        public void Compress(bool highQuality) { }

        public bool Resize(int width, int height)
        {
            m_Width = width;
            m_Height = height;
            m_Pixels = new Color[width * height];
            return true;
        }

        /// <summary>
        /// Copies nothing, so the pixels stay as they were, where Unity reads them from the active
        /// render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }

        /// <summary>
        /// Packs nothing and leaves this texture unchanged, returning only default Rect values.
        /// Unity builds an atlas and returns each texture's rectangle in it.
        /// </summary>
        public Rect[] PackTextures(Texture2D[] textures, int padding) { return new Rect[textures.Length]; }

        /// <summary>Decodes a PNG or JPEG into the pixels (row 0 at the bottom, as the engine keeps them); false and unchanged for other data.</summary>
        public bool LoadImage(byte[] data)
        {
            Png png;
            try { png = Png.Open(data); }
            catch (Exception)
            {
                if (!Jpeg.TryDecode(data, out int w, out int h, out byte[] rgb)) return false;
                Resize(w, h);
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = ((h - 1 - y) * w + x) * 3;
                        m_Pixels[y * w + x] = new Color(rgb[i] / 255f, rgb[i + 1] / 255f, rgb[i + 2] / 255f, 1f);
                    }
                return true;
            }
            Resize(png.Width, png.Height);
            for (int y = 0; y < m_Height; y++)
                for (int x = 0; x < m_Width; x++)
                {
                    Pixel p = png.GetPixel(x, m_Height - 1 - y);
                    m_Pixels[y * m_Width + x] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
                }
            return true;
        }

        /// <summary>The pixels as a PNG.</summary>
        public byte[] EncodeToPNG()
        {
            PngBuilder png = PngBuilder.Create(Math.Max(1, m_Width), Math.Max(1, m_Height), true);
            for (int y = 0; y < m_Height; y++)
                for (int x = 0; x < m_Width; x++)
                {
                    Color c = m_Pixels[y * m_Width + x];
                    png.SetPixel(new Pixel(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a), false), x, m_Height - 1 - y);
                }
            MemoryStream ms = new MemoryStream();
            png.Save(ms);
            return ms.ToArray();
        }

        static byte Byte(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }

        /// <summary>The pixels as a JPEG of quality 75 (alpha dropped).</summary>
        public byte[] EncodeToJPG() { return EncodeToJPG(75); }

        public byte[] EncodeToJPG(int quality)
        {
            int w = Math.Max(1, m_Width), h = Math.Max(1, m_Height);
            byte[] rgb = new byte[w * h * 3];
            for (int y = 0; y < m_Height; y++)
                for (int x = 0; x < m_Width; x++)
                {
                    Color c = m_Pixels[y * m_Width + x];
                    int i = ((m_Height - 1 - y) * w + x) * 3;
                    rgb[i] = Byte(c.r);
                    rgb[i + 1] = Byte(c.g);
                    rgb[i + 2] = Byte(c.b);
                }
            return Jpeg.Encode(w, h, rgb, quality);
        }
    }

    /// <summary>A render target; holds its size.</summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
        }

        public int depth { get; set; }
        public static RenderTexture active { get; set; }
    }
}
