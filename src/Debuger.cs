using UnityEngine;

/// <summary>
/// The game's log switch: Log and LogWarning write only while EnableLog is on; errors always do.
/// </summary>
public static class Debuger
{
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
        {
            Debug.Log(message);
        }
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}
