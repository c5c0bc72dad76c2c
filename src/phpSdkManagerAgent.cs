/// <summary>
/// What the Lua scripts reach of phpSdkManager through phpSdkManagerAgentWrap.
/// </summary>
public class phpSdkManagerAgent
{
    /// <summary>Reports a step of the player's progress to the statistics server.</summary>
    public static void sendStatistics(string info, int step)
    {
        phpSdkManager.Instance.sendStatistics(info, step);
    }
}
