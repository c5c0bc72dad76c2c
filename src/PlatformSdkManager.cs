using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The bridge to the platform's SDK. getMeta answers the app's meta-data, which ships as a plain
/// key=value file (StreamingAssets/metadata.txt).
/// </summary>
public class PlatformSdkManager : MonoBehaviour
{
    public const string META_FILE = "metadata.txt";

    public static PlatformSdkManager Instance;

    private Dictionary<string, string> meta;

    protected virtual void Awake()
    {
        Instance = this;
    }

    /// <summary>Starts the platform's statistics; this build has no statistics SDK, so it only logs.</summary>
    public void stat_init()
    {
        Debuger.Log("stat_init: channel " + getMeta("LN_CHANNELLABEL"));
    }

    /// <summary>The meta-data value of key, "" when the app has none.</summary>
    public string getMeta(string key)
    {
        if (meta == null)
        {
            meta = new Dictionary<string, string>();
            string path = Path.Combine(Application.streamingAssetsPath, META_FILE);
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        meta[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
            }
        }
        string value;
        return meta.TryGetValue(key, out value) ? value : string.Empty;
    }
}
