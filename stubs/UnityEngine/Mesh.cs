// Stand-in of the Unity engine: Mesh, an asset known by its name (an .asset or .mesh entry of a bundle).
namespace UnityEngine
{
    public sealed class Mesh : Object { }
}
