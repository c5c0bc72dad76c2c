// Stand-in of NGUI: the UITexture widget, holding the texture it shows and its size; it draws nothing.
using UnityEngine;

/// <summary>NGUI's widget that shows one texture.</summary>
public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }

    /// <summary>Sizes the widget to the pixels of its texture.</summary>
    public void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            width = mainTexture.width;
            height = mainTexture.height;
        }
    }
}
