// Stand-in of NGUI: UIPanel, holding its clip region; it draws nothing.
using UnityEngine;

/// <summary>NGUI's panel: the widgets under it are clipped to baseClipRegion (centre x, y and size
/// z, w, in the panel's space), with soft edges of clipSoftness.</summary>
public class UIPanel : MonoBehaviour
{
    public Vector4 baseClipRegion { get; set; }
    public Vector2 clipSoftness { get; set; }

    /// <summary>The corners of the clip region in world space: bottom-left, top-left, top-right,
    /// bottom-right.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 r = baseClipRegion;
            float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = r.x + r.z * 0.5f, y1 = r.y + r.w * 0.5f;
            return new Vector3[]
            {
                transform.TransformPoint(x0, y0, 0f), transform.TransformPoint(x0, y1, 0f),
                transform.TransformPoint(x1, y1, 0f), transform.TransformPoint(x1, y0, 0f)
            };
        }
    }
}
