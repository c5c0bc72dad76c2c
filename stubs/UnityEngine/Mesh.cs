// Stand-in of the Unity engine: Mesh, held by reference (CutMesh); it has no geometry here.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }
}
