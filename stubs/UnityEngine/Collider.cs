// Stand-in of the Unity engine: Collider. No physics runs: a host or test makes two colliders touch with
// Touch, which sends the engine's trigger or collision messages to both objects.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }

        /// <summary>The stand-in's hook for hosts and tests: a and b touch in the given phase ("Enter",
        /// "Stay" or "Exit"). With either one a trigger, each object gets OnTrigger&lt;phase&gt; with the
        /// other's collider; otherwise OnCollision&lt;phase&gt; with a Collision naming the other.</summary>
        public static void Touch(Collider a, Collider b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            a.gameObject.SendMessage((trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? (object)b : new Collision(b), SendMessageOptions.DontRequireReceiver);
            b.gameObject.SendMessage((trigger ? "OnTrigger" : "OnCollision") + phase, trigger ? (object)a : new Collision(a), SendMessageOptions.DontRequireReceiver);
        }
    }
}
