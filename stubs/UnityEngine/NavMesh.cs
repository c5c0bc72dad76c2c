// Stand-in of the Unity engine: NavMesh, a walkable area with no baked mesh. The host or a test gives the
// area as a rectangle on x and z; without one everything is walkable.
namespace UnityEngine
{
    public struct NavMeshHit
    {
        /// <summary>The normal of the edge hit, pointing back into the walkable area.</summary>
        public Vector3 normal { get; set; }
        public Vector3 position { get; set; }
    }

    public static class NavMesh
    {
        /// <summary>The stand-in's hook for hosts and tests: the walkable rectangle (x by z); null
        /// makes everything walkable.</summary>
        public static Rect? area { get; set; }

        /// <summary>True when the straight way from source to target leaves the walkable area; hit then
        /// holds where and the inward normal of the edge crossed first.</summary>
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition };
            if (!area.HasValue) return false;
            Rect r = area.Value;
            float best = 2f;
            Vector3 normal = Vector3.zero;
            Vector3 d = targetPosition - sourcePosition;
            Check(sourcePosition.x, d.x, r.x, new Vector3(1, 0, 0), ref best, ref normal);
            Check(sourcePosition.x, d.x, r.x + r.width, new Vector3(-1, 0, 0), ref best, ref normal);
            Check(sourcePosition.z, d.z, r.y, new Vector3(0, 0, 1), ref best, ref normal);
            Check(sourcePosition.z, d.z, r.y + r.height, new Vector3(0, 0, -1), ref best, ref normal);
            if (best > 1f) return false;
            hit = new NavMeshHit { position = sourcePosition + d * best, normal = normal };
            return true;
        }

        /// <summary>Keeps the earliest crossing (0..1 of the way) of the edge at edge, moving outward.</summary>
        static void Check(float from, float delta, float edge, Vector3 inward, ref float best, ref Vector3 normal)
        {
            float outward = -(inward.x + inward.z);
            if (delta * outward <= 0f) return;
            float t = (edge - from) / delta;
            if (t >= 0f && t <= 1f && t < best) { best = t; normal = inward; }
        }
    }
}
