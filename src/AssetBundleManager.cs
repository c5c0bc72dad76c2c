/*
 * Schedules and caches bundle downloads, running at most mMaxCount at a time. GetAsset returns an
 * existing downloaded or queued AssetBundleInfo for the same URL and raises its refCount, or
 * creates a new one and either starts or queues it. When a download ends, OnAssetDownloaded moves
 * it into mDownloadedAssets and starts the waiting request with the highest quality level. A
 * coroutine running every 0.05 s unloads and resets downloaded assets that no longer have
 * references, and a repeating timer estimates download speed. AssetBundleDep groups several
 * GetAsset calls behind one completion callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// 原有资源加载架构还是沿用，但是目标加载目录修改为持久目录;不再区分是备份还是下载资源；
/// </summary>
public class AssetBundleManager : MonoBehaviour
{
    /// <summary>
    /// Total size of finished downloads, as size divided by 1024.
    /// </summary>
    protected float mDownloadedSize = 0;

    /// <summary>
    /// Total from the previous timer sample.
    /// </summary>
    protected float mOldDownloadSize = 0;

    protected float mCurrentSpeed = 0;

    protected AssetBundleInfo mCurrentAsset;

    public AssetBundleInfo currentAsset
    {
        get { return mCurrentAsset; }
    }

    protected static AssetBundleManager mAssetBundleManager;

    /// <summary>
    /// Every requested asset not yet finished, whether it is waiting or downloading.
    /// </summary>
    protected List<AssetBundleInfo> mAssets = new List<AssetBundleInfo>();
    protected List<AssetBundleInfo> mDownloadedAssets = new List<AssetBundleInfo>();
    /// <summary>
    /// Downloads currently running; OnAssetDownloaded adds to it only while it holds fewer than
    /// mMaxCount entries.
    /// </summary>
    protected List<AssetBundleInfo> mCurAssets = new List<AssetBundleInfo>();

    /// <summary>
    /// Concurrent download limit, kept between 1 and 4 by SetMaxThreadNum.
    /// </summary>
    protected int mMaxCount = 1;

    protected float mTimeInterval = 0.5f;

    public static AssetBundleManager instance
    {
        get
        {
            if (mAssetBundleManager == null)
            {
                string name = "AssetManager";
                // If an object with that name already exists, it is reused and the component is
                // added to it.
                GameObject go = GameObject.Find(name);
                if (go == null)
                {
                    go = new GameObject();
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                    go.name = name;
                }
                // Keeps the manager, and the download coroutines it runs, alive across scene
                // loads.
                GameObject.DontDestroyOnLoad(go);
                mAssetBundleManager = go.AddComponent<AssetBundleManager>();
            }
            return mAssetBundleManager;
        }
    }

    void Start()
    {
        // Speed is sampled every mTimeInterval seconds, starting after 2 seconds.
        InvokeRepeating("OnAssetManagerTimer", 2, mTimeInterval);
        StartCoroutine(UpdateAssets());
    }

    IEnumerator UpdateAssets()
    {
        while (true)
        {
            int index = 0;
            while (index < mDownloadedAssets.Count)
            {
                AssetBundleInfo asset = mDownloadedAssets[index];
                if (asset == null)
                {
                    mDownloadedAssets.RemoveAt(index);
                    // Removing an entry shifts the later items down, so the index is not advanced.
                    continue;
                }

                // Default resources are never released here, whatever their count.
                if (asset.refCount <= 0 && asset.allowDelete && !asset.defaultRes)
                {
                    asset.UnLoad(false);
                    mDownloadedAssets.RemoveAt(index);
                    asset.Reset();
                    asset = null;
                    // Stops after one release, so at most one asset is freed per 0.05 s pass.
                    break;
                }
                index++;
            }
            yield return new WaitForSeconds(0.05f);
        }
    }

    public string ListLoadedAssets()
    {
        string ret = string.Empty;
        for(int i = 0; i < mDownloadedAssets.Count; i++)
        {
            ret += mDownloadedAssets[i].url + "\n";
        }

        ret += "Special effect cache \n";
        // Pool names follow the downloaded URLs, and each section starts with a label.
        foreach (string name in Singleton<ResourceManager>.Instance.EffectPool.prefabPools.Keys)
        {
            ret += name + "\n";
        }

        ret += "Public Resource cache \n";
        foreach (string name in Singleton<ResourceManager>.Instance.CommonPool.prefabPools.Keys)
        {
            ret += name + "\n";
        }

        ret += "UI special effect cache \n";
        foreach (string name in Singleton<ResourceManager>.Instance.UIEffectPool.prefabPools.Keys)
        {
            ret += name + "\n";
        }

        return ret;
    }

    public void RemoveAssets(AssetBundleInfo info)
    {
        // Only drops the asset from the list; the bundle is not unloaded.
        mDownloadedAssets.Remove(info);
    }

    public void Clear()
    {
        for (int i = 0; i < mAssets.Count; i++)
        {
            // Unloads with true, so objects already loaded from each bundle are destroyed as well.
            mAssets[i].UnLoad(true);
        }

        for (int i = 0; i < mDownloadedAssets.Count; i++)
        {
            mDownloadedAssets[i].UnLoad(true);
        }

        mCurrentAsset = null;

        mCurAssets.Clear();
        mAssets.Clear();
        mDownloadedAssets.Clear();
    }

    /// <summary>
    /// 创建资源
    /// </summary>
    /// <returns></returns>
    protected AssetBundleInfo CreateAsset()
    {
        return new AssetBundleInfo();
    }

    public AssetBundleInfo FindAsset(List<AssetBundleInfo> list, string path)
    {
        AssetBundleInfo info = null;
        int count = list.Count;
        for (int i = 0; i < count; i++)
        {
            info = list[i];
            // Matches by exact URL, and the first match wins.
            if (info.url == path)
            {
                return info;
            }
        }
        return null;
    }

    public AssetBundleInfo GetAsset(string path, AssetBundleInfo.LoadComplete fun, [Optional, DefaultParameterValue(AssetQuality.Plain)]AssetQuality assetQuality, bool allowAssetNotFound = false, bool isDefaultRes = false, object param = null)
    {
        return GetAsset(path, fun, AssetBundleInfo.AssetType.AssetType_AssetBundle, assetQuality, allowAssetNotFound, isDefaultRes, param);
    }

    public AssetBundleInfo GetAsset(string path, AssetBundleInfo.LoadComplete fun, AssetBundleInfo.AssetType assetType
        , [Optional, DefaultParameterValue(AssetQuality.Plain)]AssetQuality assetQuality, bool allowAssetNotFound = false, bool isDefaultRes = false, object param = null)
    {

        AssetBundleInfo asset = null;

        // A finished asset is reused: the callback runs synchronously before GetAsset returns, and
        // the requested quality is not applied.
        asset = FindAsset(mDownloadedAssets, path);
        if (asset != null)
        {
            asset.refCount += 1;
            if (param != null)
            {
                asset.assetParams.Add(param);
            }

            if (fun != null)
            {
                fun(asset);
            }
            return asset;
        }

        // A queued or running asset gets the new callback added, so it fires once per request when
        // the download ends; its quality is overwritten by the latest request.
        asset = FindAsset(mAssets, path);
        if (asset != null)
        {
            asset.mLoadCompleteHandler += fun;
            if (param != null)
            {
                asset.assetParams.Add(param);
            }

            asset.assetQualityLevel = assetQuality;
            asset.refCount += 1;
            return asset;
        }

        asset = CreateAsset();
        if (param != null)
        {
            asset.assetParams.Add(param);
        }
        asset.refCount += 1;
        asset.assetQualityLevel = assetQuality;
        asset.url = path;
        asset.mLoadCompleteHandler += fun;
        asset.assetType = assetType;
        asset.defaultRes = isDefaultRes;
        asset.allowAssetNotFound = allowAssetNotFound;

        //优化默认加载方式
        if (mAssets.Count <= 0 || mCurAssets.Count < mMaxCount)
        {
            // Starts at once when nothing is queued or a slot is free; e.g. with mMaxCount 1 and
            // one download running, a second request only joins mAssets and waits for
            // OnAssetDownloaded.
            mAssets.Add(asset);
            mCurAssets.Add(asset);

            mCurrentAsset = asset;

            asset.BeginDownLoad(1);
        }
        else
        {
            mAssets.Add(asset);
        }

        return asset;
    }

    /// <summary>
    /// 获取依赖资源
    /// </summary>    
    public AssetBundleDep GetCollectDepAsset(string assetUrl, List<string> dependes, AssetBundleDep.AssetCollectDepComplete fun, [Optional, DefaultParameterValue(AssetQuality.Plain)]AssetQuality assetQuality)
    {
        AssetBundleDep assetCollectDep = new AssetBundleDep();
        assetCollectDep.mLoadedCompleteHandler += fun;
        assetCollectDep.url = assetUrl;

        // Each member requested here gains one reference, which AssetBundleDep.Clear later
        // releases.
        AssetBundleInfo assetInfo = GetAsset(assetUrl, assetCollectDep.AssetComplete, assetQuality);
        assetCollectDep.SetAsset(assetInfo);

        if (dependes != null)
        {
            for (int dependIndex = 0; dependIndex < dependes.Count; dependIndex++)
            {
                AssetBundleInfo depAssetInfo = GetAsset(dependes[dependIndex], assetCollectDep.AssetComplete, assetQuality);
                assetCollectDep.AddDep(depAssetInfo);
            }
        }
        // Only now can the group's callback fire; members that were already downloaded ran
        // AssetComplete earlier, while mFounded was still false.
        assetCollectDep.CreateEnd();
        return assetCollectDep;
    }

    /// <summary>
    /// 创建批量资源管理对象
    /// </summary>    
    public AssetBundleDep CreateBatchAsset(AssetBundleDep.AssetCollectDepComplete fun)
    {
        // There is no main asset and no CreateEnd call, so the batch cannot complete until the
        // caller calls CreateEnd.
        AssetBundleDep assetCollectDep = new AssetBundleDep();
        assetCollectDep.mLoadedCompleteHandler += fun;
        return assetCollectDep;
    }
    /// <summary>
    /// 为批量资源管理对象添加下载资源
    /// </summary>    
    public AssetBundleInfo AddAsset2Batch(AssetBundleDep batch, string assetUrl, [Optional, DefaultParameterValue(AssetQuality.Plain)]AssetQuality assetQuality, bool defaultRes = false)
    {
        if (batch == null || String.IsNullOrEmpty(assetUrl))
            return null;

        // Batch members do not allow a missing asset.
        AssetBundleInfo assetInfo = GetAsset(assetUrl, batch.AssetComplete, assetQuality, false, defaultRes);
        batch.AddDep(assetInfo);
        return assetInfo;
    }

    float GetCurAssetsSize()
    {
        float size = 0;
        for (int i = 0; i < mCurAssets.Count; ++i)
        {
            AssetBundleInfo asset = mCurAssets[i];
            // Adds the downloaded share of each running asset, divided by 1024 like
            // mDownloadedSize.
            size += asset.size * asset.progress / 1024;
        }
        return size;
    }

    public int GetMaxThreadNum()
    {
        return mMaxCount;
    }

    public void OnAssetDownloaded(string path, AssetBundleInfo asset)
    {
        // Removing first by path and then by reference also covers an asset whose entry is another
        // object with the same URL.
        AssetBundleInfo info = FindAsset(mAssets, path);
        if (info != null)
        {
            mAssets.Remove(info);
        }

        if (info != asset)
        {
            mAssets.Remove(asset);
        }

        mCurAssets.Remove(asset);
        if (!mDownloadedAssets.Contains(asset))
        {
            mDownloadedAssets.Add(asset);
        }

        int level = -1;
        AssetBundleInfo nextAsset = null;
        int count = mAssets.Count;
        for (int i = 0; i < count; ++i)
        {
            AssetBundleInfo assetInfo = mAssets[i];
            // Picks the highest quality level among waiting assets, and the strict comparison
            // keeps the earliest one on ties; e.g. levels 0, 2, 2 select the first 2. Because
            // level starts at -1, any non-negative level qualifies.
            if (!mCurAssets.Contains(assetInfo) && (int)assetInfo.assetQualityLevel > level)
            {
                level = (int)assetInfo.assetQualityLevel;
                nextAsset = assetInfo;
            }
        }

        mDownloadedSize += asset.size / 1024.0f;


        if (nextAsset != null)
        {
            // At most one new download starts for each one that finishes.
            if (mCurAssets.Count < mMaxCount && !mCurAssets.Contains(nextAsset))
            {
                mCurAssets.Add(nextAsset);
                mCurrentAsset = nextAsset;
                nextAsset.BeginDownLoad(2);
            }
        }
        else
        {
            // When nothing is waiting, no asset is reported as current.
            mCurrentAsset = null;
        }
    }

    public int currentSpeed
    {
        get
        {
            return (int)mCurrentSpeed;
        }
    }

    private void OnAssetManagerTimer()
    {
        float currSize = GetCurAssetsSize();
        float download = mDownloadedSize + currSize;

        float sizeNumber = download - mOldDownloadSize;

        // Speed is the growth since the last sample divided by the interval; e.g. a total rising
        // from 100 to 150 over 0.5 s gives 100 per second.
        mCurrentSpeed = sizeNumber / mTimeInterval;

        mOldDownloadSize = download;
    }

    public static void SetMaxThreadNum(int num)
    {
        // Clamped to 1..4; e.g. 0 becomes 1 and 6 becomes 4. Going through instance creates the
        // manager if needed.
        if (num < 1) num = 1;
        if (num > 4) num = 4;

        instance.mMaxCount = num;
    }
}
