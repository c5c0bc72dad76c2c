using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AssetBundle 对象
/// </summary>
public class AssetBundleInfo
{
    public enum AssetType
    {
        AssetType_AssetBundle,
        AssetType_Text,
        AssetType_Texture,
        AssetType_StreamAudio,
        AssetType_Movie
    }

    public delegate void LoadComplete(AssetBundleInfo assetInfo);


    //-------------------------资源信息
    protected int mAssetSize;
    protected AssetType mAssetType;
    protected string mAssetUrl = null;
    //-------------------------
    //--是否被允许删除
    protected bool mbAllowDelete = false;

    /// <summary>
    /// 是否已经开始初始化
    /// </summary>
    protected bool mInit = false;
    protected bool mProgress = false;
    protected int mSize;
    protected bool mIsDone;
    protected bool mLoaded = false;
    protected UnityEngine.Object[] mLoadObjects;
    protected int mRefCount;
    protected bool mUnLoaded = false;
    protected AssetBundle mAssetBundle = null;
    protected IEnumerator mDownLoad = null;
    protected string _name = null;

    /// <summary>
    /// Extra caller data, appended by each GetAsset call that passes a param and cleared by Reset.
    /// </summary>
    protected List<object> mParams = new List<object>();
    protected AssetQuality mAssetQuality = AssetQuality.Plain;

    public bool defaultRes = false;

    /// <summary>
    /// When true, a failed download is not logged as an error.
    /// </summary>
    public bool allowAssetNotFound = false;

    /// <summary>
    /// 资源读取完成后的回调
    /// </summary>
    public event LoadComplete mLoadCompleteHandler;

    /// <summary>
    /// Starts as Succeed, so error stays null until a download fails.
    /// </summary>
    protected AssetBundleResult mResult = AssetBundleResult.Succeed;

    /// <summary>
    /// Shared by all instances: the url setter sets 1 and Reset sets 2, and the value is included
    /// in the empty-URL reports.
    /// </summary>
    protected static int step = 0;

    /// <summary>
    /// 当前任务初始化
    /// </summary>
    void Start()
    {
        mInit = true;
    }

    /// <summary>
    /// Shared by all instances, so the empty-URL reports from BeginDownLoad and the url setter are
    /// sent at most twice in total.
    /// </summary>
    protected static int errorTime = 2;

    /// <summary>
    /// 开始下载资源
    /// </summary>    
    public void BeginDownLoad(int type)
    {
        // The exception is thrown and caught only to get its text with a stack trace, which is
        // passed to LuaClient as event -2. The download starts regardless.
        if (mAssetUrl == null && errorTime > 0)
        {
            errorTime = errorTime - 1;
            try
            {
                throw new Exception(string.Format("AssetBundle BeginDownLoad mAssetUrl(type:{0}) is Nil {1}", type, step));
            }
            catch (Exception ex)
            {
                Singleton<LuaClient>.Instance.dispatchEvent(-2, ex.ToString());
            }
        }
        // Kept so Reset can stop this coroutine.
        mDownLoad = DownLoad();
        AssetBundleManager.instance.StartCoroutine(mDownLoad);
    }

    IEnumerator DownLoad()
    {
        string downUrl = string.Empty;
        // Fallback version derived from the current time, so it changes between calls.
        var now = DateTime.Now;
        int version = now.GetHashCode();
        // With IsUpdateCode set, a URL missing from ResVersionDic never downloads: it is marked
        // done with an error and the handler runs right away.
        if (GameSetting.IsUpdateCode)
        {
            VersionAssetData resData = null;
            if (!string.IsNullOrEmpty(mAssetUrl) && GameSetting.ResVersionDic.TryGetValue(mAssetUrl, out resData) && resData != null)
            {
                // Hashing the MD5 string keeps the same version for an unchanged file, so
                // LoadFromCacheOrDownload can reuse the cached copy.
                version = resData.Md5.GetHashCode();
                // InCache equal to 1 selects the persistent cache directory; any other value reads
                // from StreamingAssets.
                if (resData.InCache == 1)
                {
                    downUrl = AssetLoader.Instance().GetBasePath(AssetLoader.AssetSource.Cache) + mAssetUrl;
                }
                else
                {
                    downUrl = AssetLoader.Instance().GetBasePath(AssetLoader.AssetSource.StreamingAssets) + mAssetUrl;
                }
            }
            else
            {
                mResult = AssetBundleResult.Error;
                mIsDone = true;
                try
                {
                    // Here the handler runs before the manager is notified, the reverse of the
                    // order used after a real download.
                    if (mLoadCompleteHandler != null)
                    {
                        mLoadCompleteHandler.Invoke(this);
                    }
                }
                catch (System.Exception error)
                {
                    Debuger.LogError(error);
                }

                AssetBundleManager.instance.OnAssetDownloaded(mAssetUrl, this);
                OnDonwloaded();
                yield break;
            }
        }
        else
        {
            // Without IsUpdateCode the time-based version is kept, and only the defaultRes branch
            // uses it.
            downUrl = AssetLoader.Instance().GetBasePath(AssetLoader.AssetSource.StreamingAssets) + mAssetUrl;
        }

        // Default resources go through Unity's versioned cache; all others use a plain WWW
        // request.
        if (defaultRes)
        {
            using (WWW mCurWWW = WWW.LoadFromCacheOrDownload(downUrl, version))
            {
                yield return mCurWWW;
                if (mCurWWW.isDone)
                {
                    if (!string.IsNullOrEmpty(mCurWWW.error))
                    {
                        mResult = AssetBundleResult.Error;
                        if (!allowAssetNotFound)
                            Debug.LogError(downUrl + "加载错误");
                    }
                    else
                    {
                        mResult = AssetBundleResult.Succeed;
                    }
                    // The manager is notified before mIsDone is set and before the handler runs,
                    // so it has already moved this asset to its downloaded list and may have
                    // started the next queued one.
                    AssetBundleManager.instance.OnAssetDownloaded(mAssetUrl, this);
                    // On error the assetBundle property still returns null, because mResult is
                    // Error.
                    mAssetBundle = mCurWWW.assetBundle;
                    mIsDone = true;
                    try
                    {
                        if (mLoadCompleteHandler != null)
                        {
                            mLoadCompleteHandler.Invoke(this);
                        }
                    }
                    catch (System.Exception error)
                    {
                        Debuger.LogError(error);
                    }
                    // Marks the asset as deletable now that it is done.
                    OnDonwloaded();
                }
            }
        }
        else
        {
            using (WWW mCurWWW = new WWW(downUrl))
            {
                yield return mCurWWW;
                if (mCurWWW.isDone)
                {
                    if (!string.IsNullOrEmpty(mCurWWW.error))
                    {
                        mResult = AssetBundleResult.Error;
                        if (!allowAssetNotFound)
                            Debug.LogError(downUrl + "加载错误");
                    }
                    else
                    {
                        mResult = AssetBundleResult.Succeed;
                    }
                    // Same order as the default branch: the manager is notified first, then the
                    // asset is marked done and the handler runs.
                    AssetBundleManager.instance.OnAssetDownloaded(mAssetUrl, this);
                    mAssetBundle = mCurWWW.assetBundle;
                    mIsDone = true;
                    try
                    {
                        if (mLoadCompleteHandler != null)
                        {
                            mLoadCompleteHandler.Invoke(this);
                        }
                    }
                    catch (System.Exception error)
                    {
                        Debuger.LogError(error);
                    }
                    OnDonwloaded();
                }
            }
        }

    }

    /// <summary>
    /// 克隆一份资源
    /// </summary>
    /// <returns></returns>
    public UnityEngine.Object Instantiate()
    {
        try
        {
            // Returns null for non-bundle types, failed downloads, or a bundle not yet loaded.
            if (assetBundle == null)
            {
                return null;
            }
            UnityEngine.Object result = assetBundle.mainAsset;
            if (result == null)
                return null;

            // Copies the main asset and gives the copy the source's name, dropping the "(Clone)"
            // suffix Unity adds.
            UnityEngine.Object go = GameObject.Instantiate(result);
            go.name = result.name;
            return go;
        }
        catch (Exception e)
        {
            Debuger.LogError("AssetEx Instantiate Exception: " + e.ToString());
            return null;
        }
    }

    /// <summary>
    /// 取得当前首个对象
    /// </summary>    
    public UnityEngine.Object mainAsset
    {
        get
        {
            if (assetBundle == null)
            {
                return null;
            }

            return assetBundle.mainAsset;
        }
    }

    /// <summary>
    /// 从资源包中加载指定名称的对象
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public UnityEngine.Object Load(string name)
    {
        try
        {
            if (assetBundle == null)
            {
                return null;
            }

            return assetBundle.Load(name);
        }
        catch (OutOfMemoryException ex)
        {
            // When memory runs out, unused assets are released and a collection is forced before
            // returning null, freeing room for the next attempt.
            Debuger.LogError(ex.ToString());
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            return null;
        }
        catch (Exception e)
        {
            Debuger.LogError("AssetEx Load Exception: " + e.ToString());
            return null;
        }
    }

    public UnityEngine.Object Load(string name, Type type)
    {
        try
        {
            if (assetBundle == null)
            {
                return null;
            }

            return assetBundle.Load(name, type);
        }
        catch (OutOfMemoryException ex)
        {
            Debuger.LogError(ex.ToString());
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            return null;
        }
        catch (Exception e)
        {
            Debuger.LogError("AssetEx Load Exception: " + e.ToString());
            return null;
        }
    }

    /// <summary>
    /// The first successful call caches its result, and later calls return that array until UnLoad
    /// clears mLoaded.
    /// </summary>
    public UnityEngine.Object[] LoadAll()
    {
        try
        {
            //为了解决读取音频手机发热问题
            if (mLoaded)
            {
                if (mLoadObjects == null)
                {
                    return null;
                }
                return mLoadObjects;
            }
            if (assetBundle == null)
            {
                return null;
            }
            // mUnLoaded is cleared so a later UnLoad will act again.
            mLoadObjects = assetBundle.LoadAll();
            mLoaded = true;
            mUnLoaded = false;
            return mLoadObjects;
        }
        catch (OutOfMemoryException ex)
        {
            Debuger.LogError(ex.ToString());
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            return null;
        }
        catch (Exception e)
        {
            Debuger.LogError("AssetEx LoadAll Exception: " + e.ToString());
            return null;
        }
    }

    /// <summary>
    /// Shares the cache with LoadAll(), so after either one has run, both return the same array
    /// whatever type is asked for.
    /// </summary>
    public UnityEngine.Object[] LoadAll(Type type)
    {
        try
        {
            //为了解决读取音频手机发热问题
            if (mLoaded)
            {
                if (mLoadObjects == null)
                {
                    return null;
                }
                return mLoadObjects;
            }
            if (assetBundle == null)
            {
                return null;
            }
            mLoadObjects = assetBundle.LoadAll(type);
            mLoaded = true;
            mUnLoaded = false;
            return mLoadObjects;
        }
        catch (OutOfMemoryException ex)
        {
            Debuger.LogError(ex.ToString());
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            return null;
        }
        catch (Exception e)
        {
            Debuger.LogError("AssetEx LoadAll Exception: " + e.ToString());
            return null;
        }
    }

    /// <summary>
    /// allowDelete becomes true only after a completed download, so the manager's cleanup skips
    /// assets that are still loading.
    /// </summary>
    void OnDonwloaded()
    {
        if (isDone)
        {
            mbAllowDelete = true;
        }
    }

    /// <summary>
    /// 释放缓存的对像
    /// <para>unloadAllLoadedObjects表示是否把Instantiate克隆的对象也释放掉</para>
    /// </summary>
    public void UnLoad(bool unloadAllLoadedObjects)
    {
        // Acts once; only a later LoadAll clears mUnLoaded.
        if (!mUnLoaded && assetBundle != null)
        {
            assetBundle.Unload(unloadAllLoadedObjects);
            mUnLoaded = true;
            mLoaded = false;
        }
    }

    #region properties
    /// <summary>
    /// 名称
    /// </summary>    
    public string name
    {
        get
        {
            return _name;
        }
    }

    /// <summary>
    /// 是否允许删除
    /// </summary>
    public bool allowDelete
    {
        get
        {
            return mbAllowDelete;
        }
    }

    public AssetBundle assetBundle
    {
        get
        {
            // Non-bundle types and failed downloads both yield null.
            if (mAssetType != AssetType.AssetType_AssetBundle)
                return null;

            if (mResult == AssetBundleResult.Error)
                return null;

            try
            {
                return mAssetBundle;
            }
            catch (System.Exception error)
            {
                Debuger.Log(error.ToString());
                return null;
            }
        }
    }

    /// <summary>
    /// 资源参数
    /// </summary>    
    public List<object> assetParams
    {
        get
        {
            return mParams;
        }
        set
        {
            if (mParams != value)
            {
                mParams = value;
            }
        }
    }

    /// <summary>
    /// 资源优先级
    /// </summary>    
    public AssetQuality assetQualityLevel
    {
        get
        {
            return mAssetQuality;
        }
        set
        {
            if (mAssetQuality != value)
            {
                mAssetQuality = value;
            }
        }
    }

    /// <summary>
    /// 类型
    /// </summary>    
    public AssetType assetType
    {
        get
        {
            return mAssetType;
        }
        set
        {
            if (mAssetType != value)
            {
                mAssetType = value;
            }
        }
    }


    /// <summary>
    /// 资源下载错误
    /// </summary>
    public string error
    {
        get
        {
            // A fixed marker string; only whether it is null carries meaning.
            if (mResult == AssetBundleResult.Error)
                return "Error";
            return null;
        }
    }

    /// <summary>
    /// 是否下载完成
    /// </summary>
    public bool isDone
    {
        get
        {
            return mIsDone;
        }
    }

    /// <summary>
    /// 当前下载进度
    /// </summary>
    public float progress
    {
        get
        {
            // Fixed at 0, so callers that weight by progress get 0 for this asset.
            return 0.0f;
        }
    }
    /// <summary>
    /// 文件大小
    /// </summary>
    public int size
    {
        get
        {
            return mSize;
        }
    }

    /// <summary>
    /// 引用数
    /// </summary>
    public int refCount
    {
        get
        {
            return mRefCount;
        }

        set
        {
            // Values below zero are stored as 0; e.g. a count of 0 decremented gives -1, which is
            // clamped to 0.
            if (mRefCount != value)
            {
                mRefCount = value;
                if (mRefCount <= 0)
                    mRefCount = 0;
            }
        }
    }

    /// <summary>
    /// 文件路径
    /// </summary>
    public string url
    {
        get
        {
            return mAssetUrl;
        }

        set
        {
            // Records that the setter ran, for the empty-URL report.
            step = 1;
            // An empty value is reported but is still stored below.
            if (string.IsNullOrEmpty(value) && errorTime > 0)
            {
                errorTime = errorTime - 1;
                try
                {
                    throw new Exception("AssetBundle set mAssetUrl is Nil " + step);

                }
                catch (Exception ex)
                {
                    Singleton<LuaClient>.Instance.dispatchEvent(-2, ex.ToString());
                }

            }
            if (mAssetUrl != value)
            {
                mAssetUrl = value;
                // The name is the file name without extension, e.g. "ui/login.assetbundle" gives
                // "login".
                _name = Path.GetFileNameWithoutExtension(mAssetUrl);
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns the object to its initial state; the manager calls it after unloading an asset that
    /// no longer has references.
    /// </summary>
    public void Reset()
    {
        step = 2;
        // Stops any download still running, so it cannot complete into the cleared state.
        AssetBundleManager.instance.StopCoroutine(mDownLoad);
        mAssetBundle = null;
        mAssetUrl = null;

        mResult = AssetBundleResult.Succeed;
        mRefCount = 0;
        // Drops every subscriber, so handlers from earlier requests cannot fire again.
        mLoadCompleteHandler = null;

        mLoaded = false;
        mUnLoaded = false;

        mIsDone = false;
        mLoadObjects = null;

        mAssetQuality = AssetQuality.Plain;

        mInit = false;
        mAssetType = AssetType.AssetType_AssetBundle;
        mAssetSize = 0;

        mbAllowDelete = false;

        mParams.Clear();
    }
}
