// Stand-in of the Unity engine: Graphics.Blit, copying one render texture into another; no shader runs.
namespace UnityEngine
{
    public static class Graphics
    {
        /// <summary>Copies source's pixels into dest (as many as fit) when both are render textures.</summary>
        public static void Blit(Texture source, RenderTexture dest)
        {
            RenderTexture src = source as RenderTexture;
            if (src != null && dest != null) dest.Draw(src.m_pixels);
        }
    }
}
