using System.Collections;

/// <summary>
/// Loads the game's configs: the XML tables (XMLManager) and the list of resources to preload.
/// </summary>
public class ConfigManager
{
    public const string PRELOADER_PATH = "Config/PreLoader";

    public static PreLoader preLoader;

    public static IEnumerator LoadConfig()
    {
        XMLManager.Create();
        ConfigDownload download = new ConfigDownload(PRELOADER_PATH, typeof(PreLoader).Name);
        yield return download.Load();
        preLoader = download.config as PreLoader;
        if (preLoader == null)
        {
            Debuger.LogError("ConfigManager: no preloader config at " + PRELOADER_PATH);
        }
    }
}
