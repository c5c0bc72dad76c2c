// Stand-in of NGUI: the UISprite widget, holding the name of the atlas sprite it shows; it draws nothing.

/// <summary>NGUI's widget that shows one sprite of an atlas, by name.</summary>
public class UISprite : UIWidget
{
    public string spriteName { get; set; }
}
