/*
 * Loads textures into UITextures either straight from Resources or asynchronously from asset
 * bundles, and caches the results in textureMap by path. In bundle mode the path gets a
 * .assetbundle suffix, and refCountMap counts the callers that opted out of autoDispose.
 * OnLoadComplete applies a loaded texture to each queued request, but only opted-out requests put
 * it into the cache. DisposeTexture drops both the cache entry and the count once the count
 * reaches zero. TextureManagerAgent forwards static calls to the singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextureManager : Singleton<TextureManager> {

	private Dictionary<string, Texture> textureMap = new Dictionary<string, Texture>();
    private Dictionary<string, int> refCountMap = new Dictionary<string, int>();

    public void loadTexture(string path, UITexture texture, bool isMf = false, bool allowAssetNotFound = false, bool autoDispose = true)
	{
        if (Client_Main.IsLoadByResource)
        {
            // A failed Resources load is cached as null, so later calls for that path skip both
            // the load and the assignment.
            if (textureMap.ContainsKey(path))
            {
                if (textureMap[path] != null)
                    texture.mainTexture = textureMap[path];
            }
            else
            {
                Texture newTexture = Resources.Load<Texture>(path);
                textureMap.Add(path, newTexture);
                if (newTexture != null)
                    texture.mainTexture = newTexture;
            }
            if (isMf)
                texture.MakePixelPerfect();
        }
        else
        {
            path += ".assetbundle";
            if (textureMap.ContainsKey(path))
            {
                // Example: two loads with autoDispose false leave a count of 2, so the texture
                // stays cached until DisposeTexture has run twice.
                if (!autoDispose)
                    refCountMap[path]++;
                if (textureMap[path] != null)
                    texture.mainTexture = textureMap[path];
                if (isMf)
                    texture.MakePixelPerfect();
            }
            else
            {
                // Every uncached request starts its own load, even while an earlier load of the same
                // path is pending; as above, only one that opted out of autoDispose counts a reference.
                if(!refCountMap.ContainsKey(path))
                {
                    refCountMap.Add(path, autoDispose ? 0 : 1);
                }
                else if (!autoDispose)
                {
                    refCountMap[path]++;
                }
                AssetBundleManager.instance.GetAsset(
                        path, OnLoadComplete, AssetQuality.Plain, allowAssetNotFound, false,
                        new LoadUITexture_assetParams(texture, isMf, autoDispose));
            }
        }
	}

    private void OnLoadComplete(AssetBundleInfo assetInfo)
    {
        // assetInfo.refCount is decremented on every return path of this method.
        if (assetInfo.assetParams.Count == 0)
        {
            assetInfo.refCount--;
            return;
        }
        else if (!refCountMap.ContainsKey(assetInfo.url))
        {
            assetInfo.assetParams.Clear();
            assetInfo.refCount--;
            return;
        }
            
        Texture cacheTexture = assetInfo.mainAsset as Texture;
        for (int i = 0;i < assetInfo.assetParams.Count;i ++)
        {
            LoadUITexture_assetParams param = assetInfo.assetParams[i] as LoadUITexture_assetParams;
            // A null asset, or one that is not a Texture, leaves every queued UITexture unchanged.
            if (cacheTexture != null)
            {
                param.uiTexture.mainTexture = cacheTexture;
                if (param.isMf)
                    param.uiTexture.MakePixelPerfect();

                if (!param.autoDispose && !textureMap.ContainsKey(assetInfo.url))
                    textureMap.Add(assetInfo.url, cacheTexture);
            }
        }

        // With the params cleared, a later completion for the same assetInfo takes the empty
        // branch above.
        assetInfo.assetParams.Clear();
        assetInfo.refCount--;
    }

    public void DisposeTexture(string path)
    {
        path += ".assetbundle";
        int value = 0;
        if (refCountMap.TryGetValue(path, out value))
        {
            refCountMap[path]--;
            // A count of 0 from autoDispose-only requests drops to -1 here and is removed on the
            // first call.
            if (refCountMap[path] <= 0)
            {
                refCountMap.Remove(path);
                textureMap.Remove(path);
            }
        }
    }
}

public class LoadUITexture_assetParams
{
    public UITexture uiTexture;
    public bool isMf;
    public bool autoDispose;

    public LoadUITexture_assetParams(UITexture uiTexture, bool isMf, bool autoDispose)
    {
        this.uiTexture = uiTexture;
        this.isMf = isMf;
        this.autoDispose = autoDispose;
    }
}

public class TextureManagerAgent
{
    public static void loadTexture(string path, UITexture texture, bool isMf = false, bool allowAssetNotFound = false, bool autoDispose = true)
    {
        Singleton<TextureManager>.Instance.loadTexture(path, texture, isMf, allowAssetNotFound, autoDispose);
    }

    public static void DisposeTexture(string path)
    {
        Singleton<TextureManager>.Instance.DisposeTexture(path);
    }
}
