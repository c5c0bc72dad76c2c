// Stand-in of NGUI: the UILabel widget, holding its text; it draws nothing.

/// <summary>NGUI's widget that shows a text.</summary>
public class UILabel : UIWidget
{
    public string text { get; set; }
}
