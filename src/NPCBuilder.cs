/*
 * Builds an NPC GameObject from configuration data in two phases. CreateWithConfig either reuses a
 * pooled character or queues the bone, mesh, material and animation bundles into one batch, and
 * AssetLoadingComplete runs when that batch finishes, caching each loaded asset by name in
 * NPCBuilderManager. Assets already in that cache are not queued, so the batch can end up empty,
 * and completion is then reported directly. Generate uses the fields filled by these steps: it
 * defers to the base class in spwan mode, returns a pooled character, or clones the bone prefab
 * and dresses it with the cached clips and material.
 */
using UnityEngine;




public class NPCBuilder : CharacterBuilder
{
    public bool isMonster = false;
    /// <summary>
    /// Batch completion handler registered in CreateWithConfig. Each queued entry carries
    /// assetParams of [AssetType, asset name], added by CreateWithConfig and the Load helpers, and
    /// the name is the cache key. When another builder has already cached the same name, the cached
    /// object is used instead of the one just loaded.
    /// </summary>
    protected void AssetLoadingComplete(AssetBundleDep batch)
    {
        // A pooled character for spwanId may exist by the time the batch finishes; if so it
        // becomes the character, spwan is set, and the batch is cleared without reading its
        // assets.
        if (mCharacterAssetSO == null)
        {
            mCharacterAssetSO = ResourceManager.Instance.GetCharacter(spwanId);
            if (mCharacterAssetSO != null)
            {
                spwan = true;
                CallLoadCompleteEvent();
                batch.Clear();
                return;
            }
        }

        for (int i = 0; i < batch.assetCount; ++i)
        {
            AssetBundleInfo info = batch.mDepAssets[i];
            // An entry without both params cannot be matched; returning here stops processing
            // before the completion event and batch.Clear run.
            if(info.assetParams.Count < 2)
            {
                Debuger.Log("AssetBundleInfo Count less 2");
                return;
            }
            // The name is the cache key chosen when the entry was queued, for example
            // "abc_characterBase" for the bone of a config entry whose id is "abc".
            string name = (string)info.assetParams[1];
            if ((int)info.assetParams[0] == (int)AssetType.BoneAsset)
            {
                // A cache hit keeps the existing object and the freshly loaded main asset is not
                // stored.
                mBone = NPCBuilderManager.Instance.GetNPCBone(name);
                if (null == mBone)
                {
                    mBone = info.mainAsset;
                    NPCBuilderManager.Instance.AddNPCBone(name, info.mainAsset);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.MeshAsset)
            {
                mMesh = NPCBuilderManager.Instance.GetNPCMesh(name);
                if (mMesh == null)
                {
                    mMesh = info.mainAsset;
                    NPCBuilderManager.Instance.AddNPCMesh(name, mMesh);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.TextureAsset)
            {
                mMaterial = NPCBuilderManager.Instance.GetNPCMaterial(name);
                if (mMaterial == null)
                {
                    mMaterial = info.mainAsset;
                    NPCBuilderManager.Instance.AddNPCMaterial(name, mMaterial);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.AnimAsset)
            {
                mAnim = NPCBuilderManager.Instance.GetNPCAnimation(name);
                if (mAnim == null)
                {
                    // An animation bundle yields every AnimationClip it contains as one array,
                    // which Generate later adds clip by clip.
                    mAnim = info.LoadAll(typeof(AnimationClip));
                    NPCBuilderManager.Instance.AddNPCAnimation(name, mAnim);
                }
            }
        }
        

        // Completion fires before the batch is cleared, so by then mBone, mMesh, mMaterial and
        // mAnim are set from the cache or the loaded bundles.
        CallLoadCompleteEvent();
        batch.Clear();
    }

    /// <summary>
    /// With spwan set, the base class produces the pooled instance or the bare stand-in. Otherwise a
    /// pooled character is preferred, and only then is the bone prefab instantiated and dressed.
    /// </summary>
    public override GameObject Generate()
    {
        if (spwan)
        {
            return base.Generate();
        }
        // A pooled instance for spwanId is returned as it is, without clips or material, and
        // becomes mCharacterAssetSO.
        GameObject character =  ResourceManager.Instance.GetCharacter(spwanId);
        if (character != null)
        {
            mCharacterAssetSO = character;
            return character;
        }
        // Needs mBone from CreateWithConfig or AssetLoadingComplete. The clone is named after
        // spwanId, so config id "abc" gives a GameObject named "abc".
        mCharacterAssetSO = Object.Instantiate(mBone) as GameObject;
        mCharacterAssetSO.name = spwanId;
        Animation anim = mCharacterAssetSO.GetComponent<Animation>();
        if (anim != null && mAnim != null)
        {
            for (int i = 0; i < mAnim.Length; ++i)
            {
                // Each clip is registered under its own asset name, so it must be played by the
                // clip names that came from the bundle.
                anim.AddClip(mAnim[i] as AnimationClip, mAnim[i].name);
            }
        }
        if (mMaterial != null)
        {
            // Called without the includeInactive argument, so renderers on inactive children are
            // not returned and such a model keeps its own materials.
            SkinnedMeshRenderer[] skinMesh = mCharacterAssetSO.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (skinMesh != null && skinMesh.Length > 0)
            {
                SkinnedMeshRenderer skinMeshRender = skinMesh[0];
                if (skinMeshRender != null)
                {
                    // Only the first renderer found is dressed, and the one-element array replaces
                    // all of its material slots with mMaterial.
                    skinMeshRender.materials = new Material[1] { mMaterial as Material };
                }
            }
        }
        // After handing the clone to SpawnCharacter, spwan is set so later Generate calls take the
        // base-class path, and the returned object replaces the clone.
        if (useSpwan)
        {
            spwan = true;
            mCharacterAssetSO = ResourceManager.Instance.SpawnCharacter(mCharacterAssetSO);
        }
        return mCharacterAssetSO;
    }

    public override void CreateWithConfig(string id)
    {
        // Asking again for the id already loaded does nothing, and the completion event is not
        // fired again.
        if(!string.IsNullOrEmpty(spwanId) && id == spwanId)
        {
            return;
        }
        data = ItemDataManager.Instance.GetResourceData(id); 
        // With the update setting on, a config whose bone bundle has no entry in the version table
        // is swapped for a fixed fallback id and hasRes is cleared. The lookup key is the NPC
        // asset path of "<data.id>_characterBase".
        if (GameSetting.IsUpdateCode && data != null)
        {
            VersionAssetData version = null;
            if (!GameSetting.ResVersionDic.TryGetValue(CharacterResourceManager.Instance.GetNPCAssetPath(string.Format("{0}_characterBase", data.id)), out version))
            {
                hasRes = false;
                id = "304009";
                data = ItemDataManager.Instance.GetResourceData(id);
            }
        }
        // spwanId is stored before the null check, so a missing config still changes the id that
        // the same-id guard compares against on the next call.
        spwanId = id;
        if (data == null)
        {
            Debuger.LogError("id=" + id + "Resource is NULL");
            return;
        }
        

        // Clear runs only once config data exists, before any asset is looked up or queued for the
        // new id.
        Clear();
        mCharacterAssetSO = ResourceManager.Instance.GetCharacter(id);
        if (mCharacterAssetSO != null)
        {
            spwan = true;
            CallLoadCompleteEvent();
            return;
        }
        AssetQuality Quality = AssetQuality.High;
        string model = data.id;
        mBoneName = string.Format("{0}_characterBase", model);
        // AssetLoadingComplete becomes the handler that the batch calls once its queued bundles
        // have loaded.
        mBatch = AssetBundleManager.instance.CreateBatchAsset(AssetLoadingComplete);
        if (!string.IsNullOrEmpty(id))
        {
            mBone = NPCBuilderManager.Instance.GetNPCBone(mBoneName);
            if (null == mBone)
            {
                string ModelPath = CharacterResourceManager.Instance.GetNPCAssetPath(mBoneName);
                // With no bundle path for the bone, an empty GameObject becomes the character,
                // spwan is set so Generate uses the base class, and completion fires at once.
                if (string.IsNullOrEmpty(ModelPath))
                {
                    mCharacterAssetSO = new GameObject();
                    spwan = true;
                    CallLoadCompleteEvent();
                    return;
                }
                AssetBundleInfo BoneInfo = AssetBundleManager.instance.AddAsset2Batch(mBatch, ModelPath, Quality);
                // The type goes in before the name, matching the indices that AssetLoadingComplete
                // reads.
                BoneInfo.assetParams.Add(AssetType.BoneAsset);
                BoneInfo.assetParams.Add(mBoneName);
            }
        }
        //load mesh  
        string MeshName = data.mesh_id; ;
        // Mesh, material and animation are optional: an empty id in the config skips that part,
        // and the helpers' return values are not checked.
        if (!string.IsNullOrEmpty(MeshName))
        {
            LoadMesh(MeshName, mBatch, AssetQuality.High);
            
        }
        string MaterialName = data.mat_id; 
        if (!string.IsNullOrEmpty(MaterialName))
        {
            LoadMaterial(MaterialName, mBatch);
        }
        
        string AnimName = data.anim_id; ;
        if (!string.IsNullOrEmpty(AnimName))
        {
            LoadAnimation(AnimName, mBatch);
        }
        // If every part was cached or skipped, nothing was queued; the handler is detached and
        // completion is fired directly after CreateEnd instead of through AssetLoadingComplete.
        if (mBatch.assetCount < 1)
        {
            mBatch.mLoadedCompleteHandler = null;
        }
        mBatch.CreateEnd();
        if(mBatch != null && mBatch.assetCount < 1)
        {
            CallLoadCompleteEvent();
        }
    }
    /// <summary>
    /// Returns false only for a null batch or an unresolvable path; a cache hit fills mAnim and
    /// returns true without queueing. mAnimName is recorded once the batch check passes, so Dispose
    /// can remove the cache entry.
    /// </summary>
    protected bool LoadAnimation(string animName, AssetBundleDep matBatch)
    {
        if (matBatch == null)
        {
            return false;
        }
        mAnimName = animName;
        AssetQuality quality = AssetQuality.High;
        AssetBundleInfo StandAnimInfo = null;
        mAnim  = NPCBuilderManager.Instance.GetNPCAnimation(mAnimName);
        if (mAnim == null)
        {
            string animPath = CharacterResourceManager.Instance.GetNPCAssetPath(mAnimName);
            if (string.IsNullOrEmpty(animPath))
            {
                return false;
            }
            StandAnimInfo = AssetBundleManager.instance.AddAsset2Batch(matBatch, animPath, quality);
            StandAnimInfo.assetParams.Add(AssetType.AnimAsset);
            StandAnimInfo.assetParams.Add(mAnimName);
        }
        return true;
    }
    /// <summary>
    /// Same pattern as LoadAnimation. The queued entry is tagged TextureAsset, and
    /// AssetLoadingComplete stores that bundle's main asset as mMaterial.
    /// </summary>
    protected bool LoadMaterial(string materialName, AssetBundleDep matBatch)
    {
        if (matBatch == null)
        {
            return false;
        }
        mMaterialName = materialName;
        AssetQuality quality = AssetQuality.High;
        AssetBundleInfo SkinTex = null;
        mMaterial = NPCBuilderManager.Instance.GetNPCMaterial(mMaterialName);
        if (mMaterial == null)
        {
            string matPath = CharacterResourceManager.Instance.GetNPCAssetPath(mMaterialName);
            if (string.IsNullOrEmpty(matPath))
            {
                return false;
            }
            SkinTex = AssetBundleManager.instance.AddAsset2Batch(matBatch, matPath, quality);
            SkinTex.assetParams.Add(AssetType.TextureAsset);
            SkinTex.assetParams.Add(mMaterialName);
        }
        return true;
    }
    /// <summary>
    /// No name field is recorded for the mesh; only mMesh is set, either from the cache here or
    /// later from the loaded bundle.
    /// </summary>
    protected bool LoadMesh(string meshName, AssetBundleDep matBatch, AssetQuality quality = AssetQuality.High)
    {
        if (matBatch == null)
        {
            return false;
        }
        AssetQuality q = AssetQuality.High;
        AssetBundleInfo avaterInfo=null;
        mMesh = NPCBuilderManager.Instance.GetNPCMesh(meshName);
        if (mMesh == null)
        {
            string meshPath = CharacterResourceManager.Instance.GetNPCAssetPath(meshName);
            if (string.IsNullOrEmpty(meshPath))
            {
                return false;
            }
            avaterInfo = AssetBundleManager.instance.AddAsset2Batch(matBatch, meshPath, q);
            avaterInfo.assetParams.Add(AssetType.MeshAsset);
            avaterInfo.assetParams.Add(meshName);
        }
        return true;
    }

    /// <summary>
    /// Cache entries are removed by name alone, so an entry that another builder cached under the
    /// same name is removed as well.
    /// </summary>
    public override void Dispose()
    {
        NPCBuilderManager.Instance.DisposeNpcBone(mBoneName);
        NPCBuilderManager.Instance.DisposeMaterial(mMaterialName);
        NPCBuilderManager.Instance.DisposeAnim(mAnimName);



        base.Dispose();
    }
}
