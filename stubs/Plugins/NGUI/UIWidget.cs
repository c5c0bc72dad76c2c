// Stand-in of NGUI: UIWidget, the base of the widgets, and UIDrawCall; they hold their size, colour
// and draw call, and draw nothing.
using UnityEngine;

/// <summary>NGUI's base widget: a rectangle of the interface with its colour (white until set) and
/// the draw call its panel batches it into.</summary>
public class UIWidget : MonoBehaviour
{
    public int width { get; set; }
    public int height { get; set; }
    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

    /// <summary>The draw call the widget is drawn by; null until its panel gives it one.</summary>
    public UIDrawCall drawCall;
}

/// <summary>NGUI's draw call: one batch of widgets drawn at its render queue.</summary>
public class UIDrawCall : MonoBehaviour
{
    public int renderQueue { get; set; }
}
