// Stand-in of the Unity engine: ParticleSystem, a component that emits nothing.

namespace UnityEngine
{
    /// <summary>A particle system; it is drawn by the renderer on its object.</summary>
    public class ParticleSystem : Component
    {
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
    }
}
