/// <summary>
/// How CameraControl keeps to the scene's bounds; nothing sets or reads it beyond its default.
/// </summary>
public enum SceneBoundMode
{
	NONE = 0,
}
