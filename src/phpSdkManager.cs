using UnityEngine;

/// <summary>
/// Reports the player's progress through the start (a statisticsType step, with a note) to the
/// statistics server at GameURL.phpLossURL. No object hosts it, so nothing waits for the answer.
/// </summary>
public class phpSdkManager : Singleton<phpSdkManager>
{
    /// <summary>The platform's SDK component, handed over by the start.</summary>
    public static PlatformSdkManager platformSdkManager;

    /// <summary>
    /// Posts step, info and gameId to GameURL.phpLossURL and goes on without waiting for the
    /// answer. Until the init API has given that address, the step is only logged.
    /// </summary>
    public void sendStatistics(string info, int step)
    {
        string url = GameURL.phpLossURL;
        if (string.IsNullOrEmpty(url))
        {
            Debuger.Log("sendStatistics step " + step + " (" + info + "): no statistics URL yet");
            return;
        }
        WWWForm form = new WWWForm();
        form.AddField("step", step);
        form.AddField("info", info ?? string.Empty);
        form.AddField("gameId", GameURL.gameId ?? string.Empty);
        Debuger.Log("sendStatistics step " + step + " to " + url);
        new WWW(url, form);
    }
}
