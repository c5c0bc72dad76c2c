/*
 * Keeps the cache folder's bundles in line with version lists made of url,md5 lines. MoveResource
 * copies each file of the packaged list into the cache, then the list itself, unless
 * GameSetting.isDone is already set. CheckVersion compares the server's list with the cached one,
 * downloads the files whose md5 differs or whose copy is gone, and registers each cached file in
 * GameSetting.ResVersionDic. Both run as coroutines, report 0–100 progress to the UpdatePanel made
 * by InitView (if any) and end by calling moveComplete or updateComplete.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the resource bundles up to date. PrepareResource copies the packaged bundles into the cache
/// folder on the first run; CheckUpdater fetches the version list from ServerPath, downloads the
/// files whose Md5 changed into the cache and fills GameSetting.ResVersionDic. A version list is a
/// text file, one "url,md5" line a file.
/// </summary>
public class UpdateManager : MonoBehaviour
{
    /// <summary>
    /// Name of the version list, looked up under the packaged folder, the server folder and the
    /// cache folder alike.
    /// </summary>
    public const string VERSION_FILE = "version.txt";

    public string APKPath = string.Empty;
    public string ServerPath = string.Empty;

    public CallBack moveComplete;
    public CallBack updateComplete;

    private UpdatePanel view;

    public void InitView()
    {
        if (view == null)
        {
            view = new UpdatePanel();
        }
        view.InitView(true, "Checking for updates…", GameSetting.version);
    }

    public void DestroyView()
    {
        if (view != null)
        {
            view.Destory();
            view = null;
        }
    }

    /// <summary>Points the bundle loader's web folder at the server of this run.</summary>
    public void UpdateServerPath()
    {
        AssetLoader.Instance().WebAssetbundleBasePath = ServerPath;
    }

    public void PrepareResource()
    {
        StartCoroutine(MoveResource());
    }

    public void CheckUpdater()
    {
        StartCoroutine(CheckVersion());
    }

    private static string CachePath(string url)
    {
        string folder = AssetLoader.GetBaseUrlToCache();
        return folder.Substring(folder.IndexOf("://") + 3) + url;
    }

    /// <summary>url -> md5 of a version list's text.</summary>
    public static Dictionary<string, string> ParseVersionList(string text)
    {
        Dictionary<string, string> list = new Dictionary<string, string>();
        foreach (string line in text.Split('\n'))
        {
            // Trim also drops a trailing \r, so lists with Windows line ends parse the same; a
            // line needs exactly one comma and a non-empty url, so blank lines and lines with more
            // commas are skipped.
            string[] parts = line.Trim().Split(',');
            if (parts.Length == 2 && parts[0].Length > 0)
            {
                // A url listed twice keeps its last md5.
                list[parts[0]] = parts[1];
            }
        }
        return list;
    }

    private static void WriteCache(string url, byte[] bytes)
    {
        string path = CachePath(url);
        // Urls may name subfolders, so the file's folder is created first.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bytes);
    }

    private IEnumerator MoveResource()
    {
        string packaged = AssetLoader.Instance().GetBaseUrlToStreamingAssets();
        // Skips the copy when isDone is already set, or when the packaged folder is the cache
        // folder itself, where each file would be written over its own source.
        if (!GameSetting.isDone && packaged != AssetLoader.GetBaseUrlToCache())
        {
            WWW list = new WWW(packaged + VERSION_FILE);
            yield return list;
            if (list.error != null)
            {
                Debuger.LogError("UpdateManager: no packaged version list: " + list.error);
            }
            else
            {
                Dictionary<string, string> files = ParseVersionList(list.text);
                int done = 0;
                foreach (string url in files.Keys)
                {
                    WWW file = new WWW(packaged + url);
                    yield return file;
                    if (file.error == null)
                    {
                        WriteCache(url, file.bytes);
                    }
                    else
                    {
                        Debuger.LogError("UpdateManager: packaged " + url + ": " + file.error);
                    }
                    done++;
                    // Integer percent of files handled, failed ones included: after 3 of 8 files,
                    // 300 / 8 gives 37.
                    SetProgress(done * 100 / files.Count);
                }
                // Written after its files; CheckVersion later reads it as the local list.
                WriteCache(VERSION_FILE, list.bytes);
            }
        }
        // Reached also when the copy was skipped or the packaged list failed, so the copy is
        // marked done either way.
        GameSetting.isDone = true;
        PlayerPrefs.SetInt(GameSetting.LoadCompete, 1);
        if (moveComplete != null)
        {
            moveComplete();
        }
    }

    private void SetProgress(int value)
    {
        if (view != null)
        {
            view.setProgress(value);
        }
    }

    private IEnumerator CheckVersion()
    {
        Dictionary<string, string> local = new Dictionary<string, string>();
        string localPath = CachePath(VERSION_FILE);
        if (File.Exists(localPath))
        {
            local = ParseVersionList(File.ReadAllText(localPath));
        }

        WWW list = new WWW(ServerPath + VERSION_FILE);
        yield return list;
        // If the server list cannot be read, the local list is used in its place: nothing is
        // downloaded (the check on list.error below) and each listed file still on disk is
        // registered.
        Dictionary<string, string> remote = local;
        if (list.error != null)
        {
            Debuger.LogError("UpdateManager: version list " + ServerPath + VERSION_FILE + ": " + list.error);
        }
        else
        {
            remote = ParseVersionList(list.text);
        }

        // Emptied first, so afterwards it holds only files of this list that are in the cache.
        GameSetting.ResVersionDic.Clear();
        int done = 0;
        foreach (KeyValuePair<string, string> entry in remote)
        {
            string md5;
            // A file counts as cached only if the local list gives it the same md5 and its file is
            // on disk; with no local list every file is downloaded.
            bool cached = local.TryGetValue(entry.Key, out md5) && md5 == entry.Value && File.Exists(CachePath(entry.Key));
            if (!cached && list.error == null)
            {
                WWW file = new WWW(ServerPath + entry.Key);
                yield return file;
                if (file.error == null)
                {
                    WriteCache(entry.Key, file.bytes);
                    cached = true;
                    Debuger.Log("UpdateManager: updated " + entry.Key);
                }
                else
                {
                    Debuger.LogError("UpdateManager: download " + entry.Key + ": " + file.error);
                }
            }
            if (cached)
            {
                VersionAssetData data = new VersionAssetData();
                data.Md5 = entry.Value;
                data.InCache = 1;
                GameSetting.ResVersionDic[entry.Key] = data;
            }
            done++;
            SetProgress(done * 100 / remote.Count);
        }
        if (list.error == null)
        {
            // Written only when the server list was read, so a failed check leaves the old local
            // list in place.
            WriteCache(VERSION_FILE, list.bytes);
        }
        if (updateComplete != null)
        {
            updateComplete();
        }
    }
}
