// Stand-in of NGUI: UIScrollView, the scrolled area; it draws nothing.
using UnityEngine;

/// <summary>NGUI's scroll view.</summary>
public class UIScrollView : MonoBehaviour
{
    /// <summary>Puts the scroll bars back in line with the content, after the content changed size;
    /// there are no scroll bars to move here.</summary>
    public void UpdatePosition() { }
}
