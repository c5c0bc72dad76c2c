// Stand-in of the Unity engine: Collision, what a collision message tells of the other object.
namespace UnityEngine
{
    public class Collision
    {
        readonly Collider m_other;

        internal Collision(Collider other) { m_other = other; }

        /// <summary>The transform of the object hit.</summary>
        public Transform transform { get { return m_other.transform; } }
    }
}
