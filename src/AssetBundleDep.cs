/*
 * Tracks one load made of an optional main AssetBundleInfo plus a list of dependency infos, and
 * reports the group as finished once every member is done. The manager creates it and registers
 * AssetComplete as each member's load callback, then calls CreateEnd. Each callback reruns
 * DetectComplete, which fires mLoadedCompleteHandler only after CreateEnd has set mFounded and
 * IsComplete finds no unfinished member. Completion checks also raise the error flag when a
 * finished member reports an error. Clear lowers each member's refCount by one, at most once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 调用者可以查看资源读取情况
/// </summary>
public class AssetBundleDep
{
    public delegate void AssetCollectDepComplete(AssetBundleDep assetCollectDep);

    /// <summary>
    /// Counts the main asset as 1 when it is set, plus every list entry, nulls included; e.g. a
    /// main asset with two deps gives 3.
    /// </summary>
    public int assetCount
    {
        get
        {
            int count = 0;
            if (mAssetEx != null)
            {
                count += 1;
            }
            if (mDepAssets == null)
                return count;
            return count + mDepAssets.Count;
        }
    }

    /// <summary>
    /// 获取当前完成数量  
    /// </summary>
    public int completeCount
    {
        // Unlike assetCount, null list entries are never counted as complete, so with a null entry
        // this stays below assetCount.
        get
        {
            int count = 0;
            if (mAssetEx != null && mAssetEx.isDone)
                count++;

            if (mDepAssets != null)
            {
                for (int i = 0; i < mDepAssets.Count; ++i)
                {
                    AssetBundleInfo assetEx = mDepAssets[i];
                    if (assetEx != null && assetEx.isDone)
                    {
                        count++;
                        continue;
                    }
                }
            }
            return count;
        }
    }

    /// <summary>
    /// 判断是否下载完成
    /// </summary>
    public bool isDone
    {
        get
        {
            return IsComplete();
        }
    }

    /// <summary>
    /// Averages member progress by dividing each positive value by assetCount; e.g. main at 1.0 and
    /// two deps at 0.5 give (1 + 0.5 + 0.5) / 3 ≈ 0.67. It returns 0 when there are no members, so
    /// there is no division by zero.
    /// </summary>
    public float progress
    {
        get
        {
            float progress = 0;
            if (assetCount <= 0)
                return 0;

            if (mAssetEx != null)
            {
                if (mAssetEx.progress > 0)
                {
                    progress += mAssetEx.progress / assetCount;
                }
            }
            if (mDepAssets != null)
            {
                for (int i = 0; i < mDepAssets.Count; ++i)
                {
                    AssetBundleInfo assetEx = mDepAssets[i];
                    if (assetEx != null && assetEx.progress > 0)
                    {
                        progress += assetEx.progress / assetCount;
                    }
                }
            }
            return progress;
        }
    }

    protected AssetBundleInfo mAssetEx;

    /// <summary>
    /// 依赖资源
    /// </summary>
    public List<AssetBundleInfo> mDepAssets = new List<AssetBundleInfo>();

    /// <summary>
    /// Set by CreateEnd; until then DetectComplete never fires, because callbacks for already
    /// downloaded assets run synchronously inside GetAsset before the group is fully built.
    /// </summary>
    protected bool mFounded;
    /// <summary>
    /// Guards Clear so reference counts are lowered only once.
    /// </summary>
    protected bool mClear;

    /// <summary>
    /// Once JudgeError sets it, nothing here resets it.
    /// </summary>
    public bool error = false;

    public string url = string.Empty;

    public AssetBundleDep.AssetCollectDepComplete mLoadedCompleteHandler;

    public AssetBundleDep()
    {

    }

    /// <summary>
    /// 添加依赖
    /// </summary>    
    public void AddDep(AssetBundleInfo depAsset)
    {
        // Contains also matches the main asset, so it cannot be added again as a dependency, and
        // repeated entries are dropped.
        if (depAsset != null && mDepAssets != null)
        {
            if (!Contains(depAsset))
            {
                mDepAssets.Add(depAsset);
            }
        }
    }

    #region 回调
    public void CreateEnd()
    {
        mFounded = true;
        DetectComplete();
    }

    /// <summary>
    /// The argument is ignored; any member finishing triggers a full recheck of the group.
    /// </summary>
    public void AssetComplete(AssetBundleInfo assetInfo)
    {
        DetectComplete();
    }

    #endregion

    /// <summary>
    /// 清除引用
    /// </summary>
    public void Clear()
    {
        // A second pass would lower counts this group no longer holds.
        if (mClear)
            return;


        if (mAssetEx != null)
            mAssetEx.refCount--;

        if (mDepAssets != null)
        {
            for (int i = 0; i < mDepAssets.Count; ++i)
            {
                AssetBundleInfo assetEx = mDepAssets[i];
                if (assetEx != null)
                {
                    assetEx.refCount--;
                }
            }
        }
        mClear = true;
    }


    /// <summary>
    /// 是否包含
    /// </summary>    
    public bool Contains(AssetBundleInfo asset)
    {
        // When no main asset is set, a null argument matches here.
        if (mAssetEx == asset)
            return true;

        if (mDepAssets != null)
        {
            for (int i = 0; i < mDepAssets.Count; ++i)
            {
                AssetBundleInfo assetEx = mDepAssets[i];
                if (asset == assetEx)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查是否加载完成
    /// </summary>
    public void DetectComplete()
    {
        //判断是否加载完成
        if (mFounded && IsComplete())
        {
            // The handler is invoked whether or not error is set, and again on every later call
            // that finds the group complete.
            if (mLoadedCompleteHandler != null)
            {
                if (!error)
                {
                    mLoadedCompleteHandler(this);
                }
                else
                {
                    mLoadedCompleteHandler(this);
                }
            }
        }
    }

    /// <summary>
    /// 取下载资源
    /// </summary>    
    public AssetBundleInfo GetAsset()
    {
        return mAssetEx;
    }

    /// <summary>
    /// 得到依赖资源
    /// </summary>        
    public List<AssetBundleInfo> GetDeps()
    {
        return mDepAssets;
    }


    /// <summary>
    /// 是否加载完成
    /// </summary>
    /// <returns></returns>
    bool IsComplete()
    {
        // Returns false at the first unfinished member, so errors are only recorded for members
        // already checked as done.
        if (mAssetEx != null)
        {
            if (!mAssetEx.isDone)
                return false;

            JudgeError(mAssetEx);
        }

        //判断所有依赖资源是否加载完成
        if (mDepAssets != null)
        {
            for (int i = 0; i < mDepAssets.Count; ++i)
            {
                AssetBundleInfo assetEx = mDepAssets[i];
                if (assetEx != null)
                {
                    if (!assetEx.isDone)
                        return false;
                    JudgeError(assetEx);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// AssetBundleInfo.error is non-null only when that asset's result is an error.
    /// </summary>
    void JudgeError(AssetBundleInfo assetInfo)
    {
        if (assetInfo != null && assetInfo.error != null)
        {
            error = true;
        }
    }

    /// <summary>
    /// Only the dependencies are loaded; the main asset is not touched.
    /// </summary>
    public void LoadAll()
    {
        if (mDepAssets != null)
        {
            for (int i = 0; i < mDepAssets.Count; ++i)
            {
                AssetBundleInfo assetEx = mDepAssets[i];
                if (assetEx != null)
                {
                    assetEx.LoadAll();
                }
            }
        }
    }
    /// <summary>
    /// 设置资源本身
    /// </summary>    
    public void SetAsset(AssetBundleInfo assetInfo)
    {
        // A null argument keeps the previous main asset.
        if (assetInfo != null)
        {
            mAssetEx = assetInfo;
        }
    }
}
