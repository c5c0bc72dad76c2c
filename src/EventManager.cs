/// <summary>
/// Hands the events that C# raises (ids of EventName) on to Lua, which listens to them.
/// </summary>
public class SingletonEventDispatcher<T> : Singleton<T> where T : new()
{
    private bool inited;

    public override void Initialize()
    {
        inited = true;
    }

    /// <summary>Once initialized, hands the event (its id, then its arguments) to Lua.</summary>
    public void dispatchEvent(int eventId, params object[] args)
    {
        if (!inited)
        {
            return;
        }
        object[] eventArgs = new object[args.Length + 1];
        eventArgs[0] = eventId;
        args.CopyTo(eventArgs, 1);
        Singleton<LuaClient>.Instance.dispatchEvent(eventArgs);
    }
}

/// <summary>The game's event dispatcher.</summary>
public class EventManager : SingletonEventDispatcher<EventManager>
{
}
