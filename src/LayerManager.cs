/// <summary>
/// The layers the game puts its objects on: the interface is drawn on the engine's built-in UI layer.
/// </summary>
public static class LayerManager
{
    public const int UI_Layer = 5;
}
