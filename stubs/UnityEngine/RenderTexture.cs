// Stand-in of the Unity engine: RenderTexture, holding its size, format and the pixels drawn into it;
// no camera draws here, so it holds what Graphics.Blit or the host put in it (clear until then).
using System;

namespace UnityEngine
{
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }

    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public class RenderTexture : Texture
    {
        readonly int m_width;
        readonly int m_height;
        internal Color32[] m_pixels;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            if (width <= 0 || height <= 0) throw new ArgumentException("RenderTexture size must be positive");
            m_width = width;
            m_height = height;
            this.depth = depth;
            this.format = format;
            m_pixels = new Color32[width * height];
        }

        /// <summary>The texture ReadPixels reads from; null reads the screen.</summary>
        public static RenderTexture active { get; set; }

        public override int width { get { return m_width; } }
        public override int height { get { return m_height; } }
        public int depth { get; private set; }
        public RenderTextureFormat format { get; private set; }
        public bool useMipMap { get; set; }

        /// <summary>The stand-in's hook for hosts and tests: puts in what a camera would have drawn,
        /// row by row from the bottom row up (as many pixels as given).</summary>
        public void Draw(Color32[] pixels)
        {
            Array.Copy(pixels, m_pixels, Math.Min(pixels.Length, m_pixels.Length));
        }
    }
}
