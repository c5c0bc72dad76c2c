using System.Collections.Generic;

/// <summary>
/// The settings of this run of the game, set by the start (Launch, IphoneLaunch) and read by the
/// loaders.
/// </summary>
public class GameSetting
{
    /// <summary>The PlayerPrefs key remembering that the packaged resources were copied to the cache.</summary>
    public const string LoadCompete = "LoadCompete";

    public static bool isDone = false;
    public static bool IsUpdateCode = true;
    public static int Develop = (int)DevelopMode.developType_Computer;
    public static string DevelopEnv = "dev";
    public static int Index = 0;
    public static string OS = "android";
    public static int OverSeaVersion = 0;
    public static string region = string.Empty;
    public static bool isMix = false;

    public static string channel = string.Empty;
    public static string type = string.Empty;
    public static string name = string.Empty;
    public static string version = string.Empty;
    public static string language = string.Empty;
    public static string bundleId = string.Empty;
    public static string rank = string.Empty;
    public static int versionCode = 0;

    /// <summary>The version list of the resources: url (relative to the bundle folder) to its entry.</summary>
    public static Dictionary<string, VersionAssetData> ResVersionDic = new Dictionary<string, VersionAssetData>();
}

/// <summary>One entry of the version list: the file's Md5, and InCache 1 when it lies in the cache folder (else in the packaged one).</summary>
public class VersionAssetData
{
    public string Md5;
    public int InCache;
}

public enum DevelopMode
{
    developType_Phone = 0,
    developType_WD = 1,
    developType_Computer = 2,
}

/// <summary>The server groups that SelectServerPanel offers.</summary>
public enum DevelopIndex
{
    InNet = 0,
    OutNet = 1,
    OutNetWD = 2,
    OutNetWD2 = 3,
}

/// <summary>The steps of the start that phpSdkManager reports.</summary>
public enum statisticsType
{
    EnterGame = 1,
    CheckVersion = 2,
    CheckVersionFinish = 3,
    FinishUpdate = 4,
}
