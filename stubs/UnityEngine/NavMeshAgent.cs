// Stand-in of the Unity engine: NavMeshAgent, moving its object; no path is searched.
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour
    {
        /// <summary>Moves the object by offset.</summary>
        public void Move(Vector3 offset)
        {
            transform.position += offset;
        }
    }
}
