// Stand-in of NGUI: UICamera, the camera that sends the interface's events; here only the camera of
// the current event, which the host sets.
using UnityEngine;

/// <summary>NGUI's event camera.</summary>
public class UICamera : MonoBehaviour
{
    /// <summary>The camera that sent the current event (null outside of one).</summary>
    public static Camera currentCamera;
}
