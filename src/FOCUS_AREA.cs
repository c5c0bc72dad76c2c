/// <summary>
/// The shape of the zone around the screen centre inside which CameraControl's area follow eases
/// slowly (sized by m_moveAreaInnerRadius, or m_moveAreaWidth and m_moveAreaHeight, in pixels).
/// </summary>
public enum FOCUS_AREA
{
	CIRCLE = 0,
	RECTANGLE = 1,
}
