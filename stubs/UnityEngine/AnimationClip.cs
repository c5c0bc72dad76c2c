// Stand-in of the Unity engine: AnimationClip, an asset known by its name (an .anim entry of a bundle).
namespace UnityEngine
{
    public sealed class AnimationClip : Object { }
}
