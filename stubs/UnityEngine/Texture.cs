// Stand-in of the Unity engine: Texture and Texture2D, holding their size and pixels; nothing is uploaded or drawn.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }

    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public int anisoLevel { get; set; } = 1;
    }

    /// <summary>The pixels are kept row by row from the bottom row up, as the engine hands them out.
    /// A new texture is all clear (0, 0, 0, 0).</summary>
    public sealed class Texture2D : Texture
    {
        readonly int m_width;
        readonly int m_height;
        readonly Color[] m_pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            if (width < 0 || height < 0) throw new ArgumentException("Texture2D size must not be negative");
            m_width = width;
            m_height = height;
            this.format = format;
            m_pixels = new Color[width * height];
        }

        public override int width { get { return m_width; } }
        public override int height { get { return m_height; } }
        public TextureFormat format { get; private set; }

        public Color32[] GetPixels32() { return Array.ConvertAll(m_pixels, c => (Color32)c); }

        /// <summary>Copies the given area of RenderTexture.active, or of the screen when none is active,
        /// to (destX, destY) of this texture, clipped to both. Nothing is drawn on the screen here, so
        /// what is read from it is its clear black.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            int srcWidth = rt != null ? rt.width : Screen.width, srcHeight = rt != null ? rt.height : Screen.height;
            int x0 = (int)source.x, y0 = (int)source.y;
            int w = (int)source.width, h = (int)source.height;
            for (int row = 0; row < h; row++)
            {
                int sy = y0 + row, dy = destY + row;
                if (sy < 0 || sy >= srcHeight || dy < 0 || dy >= m_height) continue;
                for (int col = 0; col < w; col++)
                {
                    int sx = x0 + col, dx = destX + col;
                    if (sx < 0 || sx >= srcWidth || dx < 0 || dx >= m_width) continue;
                    m_pixels[dy * m_width + dx] = rt != null ? (Color)rt.m_pixels[sy * srcWidth + sx] : new Color(0f, 0f, 0f, 1f);
                }
            }
        }

        /// <summary>Uploads the pixels in the engine; here they are already where GetPixels reads them.</summary>
        public void Apply() { }
    }
}
