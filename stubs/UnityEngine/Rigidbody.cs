// Stand-in of the Unity engine: Rigidbody, holding its velocity; no physics steps it.
namespace UnityEngine
{
    /// <summary>Sleep stops the body (its velocity becomes zero) as the physics engine does.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public void Sleep()
        {
            velocity = Vector3.zero;
        }
    }
}
