// Stand-in of the Unity engine: Rigidbody, holding its velocity; no physics steps it.
namespace UnityEngine
{
    /// <summary>Sleep stops the body (its velocity becomes zero) as the physics engine does; setting a
    /// velocity wakes it.</summary>
    public class Rigidbody : Component
    {
        Vector3 m_velocity = Vector3.zero;
        bool m_sleeping;

        public Vector3 velocity
        {
            get { return m_velocity; }
            set { m_velocity = value; m_sleeping = false; }
        }

        public void Sleep()
        {
            m_velocity = Vector3.zero;
            m_sleeping = true;
        }
    }
}
