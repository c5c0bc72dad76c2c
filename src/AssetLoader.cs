/*
 * Builds the base URLs that bundle paths are appended to, choosing between the APK's
 * StreamingAssets, the persistent data directory and a configurable web root. Instance() creates a
 * single shared instance lazily.
 */
using UnityEngine;


public class AssetLoader
{
    private static AssetLoader _Loader;
    public GameObject gameObject;
    protected bool mUseLocalPath;

    public string _WebAssetbundleBasePath = string.Empty; // 指定根目录

    protected string mResPath = string.Empty;



    public enum AssetSource
    {
        None,
        Online,
        StreamingAssets,
        Cache
    }

    public string GetBasePath(AssetSource sourceType)
    {
        // Online and any unlisted source, None included, return the web root.
        switch (sourceType)
        {
            case AssetSource.Cache:
                return GetBaseUrlToCache();
            case AssetSource.StreamingAssets:
                return GetBaseUrlToStreamingAssets();
            case AssetSource.Online:
                return _WebAssetbundleBasePath;
            default:
                return _WebAssetbundleBasePath;
        }
    }

    public string GetBaseUrlToStreamingAssets()
    {
        string url = null;

        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android, StreamingAssets lives inside the APK, so it is addressed with a jar:file
            // URL.
            url = "jar:file://" + Application.dataPath + "!/assets/AssetBundles/Android/";
        }
        else
        {
            // The AssetBundles/Android/ subfolder is used on every platform.
            url = "file://" + Application.dataPath + "/StreamingAssets/AssetBundles/Android/";
        }
        return url;
    }

    // 获取持久化根目录
    public static string GetBaseUrlToCache()
    {
        string url = null;

        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the cache sits under the writable persistent data directory.
            url = "file:///" + Application.persistentDataPath + "/AssetBundles/Android/";
        }
        else
        {
            // Outside Android, the cache path is the same StreamingAssets folder.
            url = "file://" + Application.dataPath + "/StreamingAssets/AssetBundles/Android/";
        }
        return url;
    }


    public string WebAssetbundleBasePath
    {
        set { _WebAssetbundleBasePath = value; }
    }


    public static AssetLoader Instance()
    {
        if (_Loader == null)
        {
            _Loader = new AssetLoader();
        }
        return _Loader;
    }
}
