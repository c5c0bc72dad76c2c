using SimpleJSON;

/// <summary>
/// The addresses the client works with: getURL (and getINITIP, the fallback by IP) is the init API
/// that Launch/IphoneLaunch post to; its answer fills data and the update/APK addresses below.
/// The host sets getURL before Launch starts; the code itself holds no fixed default.
/// </summary>
public class GameURL
{
    /// <summary>The "data" object of the init API's answer (loginURL, loginErrolURL, ... as the server sends them).</summary>
    public static JSONNode data;
    public static JSONNode pcData;

    public static string getURL = string.Empty;
    public static string getINITIP = string.Empty;
    public static string gameId = string.Empty;
    public static string getURL2 = string.Empty;

    public static string inNet = string.Empty;
    public static string inApk = string.Empty;
    public static string outNet = string.Empty;
    public static string outApk = string.Empty;
    public static string outNet_wd = string.Empty;
    public static string outApk_wd = string.Empty;
    public static string outNet_wd2 = string.Empty;
    public static string outApk_wd2 = string.Empty;
    public static string cdn = string.Empty;
    public static string apk = string.Empty;
    public static string phpLossURL = string.Empty;
}
