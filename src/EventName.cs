/// <summary>
/// Ids of the events C# dispatches through EventManager; Lua asks for them by name
/// (SystemAgent.GetEventName).
/// </summary>
public class EventName
{
    public const int GameLoop = 1;
    public const int GameLoopLaterUpdate = 2;
    public const int shouldUseLowFps = 3;
    public const int LoginStart = 4;
}
