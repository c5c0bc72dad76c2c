// Stand-in of the Unity engine: SkinnedMeshRenderer, holding the materials set on it; nothing is drawn.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        Material[] m_materials = new Material[0];

        /// <summary>A copy of the renderer's materials array; setting it replaces the array.</summary>
        public Material[] materials
        {
            get { return (Material[])m_materials.Clone(); }
            set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }
    }
}
