/*
 * Builds a player character from configuration data in two phases. CreateWithConfig reuses a
 * pooled character or queues the bone, mesh, material and animation bundles into one batch, and
 * AssetLoadingComplete caches each loaded asset by name in the player caches of
 * CharacterBuilderManager. Asset paths come from GetAssetPath. Generate defers to the base class
 * in spwan mode, returns a pooled character, or clones the bone prefab and adds the clips and
 * material. Assets already cached are not queued, and an empty batch reports completion at once.
 */
using UnityEngine;
public class PlayerBuilder : CharacterBuilder
{
    /// <summary>
    /// Batch completion handler registered in CreateWithConfig. Each queued entry carries
    /// assetParams of [AssetType, asset name]. When another builder already cached that name, the
    /// cached object is used instead of the one just loaded.
    /// </summary>
    protected void AssetLoadingComplete(AssetBundleDep batch)
    {
        // A pooled character that exists for spwanId by now takes precedence: spwan is set,
        // completion fires, and the batch is cleared without reading its assets.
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
            // An entry without both params stops processing here, before the completion event and
            // batch.Clear.
            if (info.assetParams.Count < 2)
            {
                Debuger.Log("AssetBundleInfo Count less 2");
                return;
            }
            string name = (string)info.assetParams[1];
            if ((int)info.assetParams[0] == (int)AssetType.BoneAsset)
            {
                // The cache key is the name chosen at queue time, for example "abc_characterBase"
                // for the bone of config id "abc".
                mBone = CharacterBuilderManager.Instance.GetPlayerBone(name);
                if (null == mBone)
                {
                    mBone = info.mainAsset;
                    CharacterBuilderManager.Instance.AddPlayerBone(name, info.mainAsset);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.MeshAsset)
            {      
                mMesh = CharacterBuilderManager.Instance.GetPlayerMesh(name);
                if (mMesh == null)
                {
                    mMesh = info.mainAsset;
                    CharacterBuilderManager.Instance.AddPlayerMesh(name, mMesh);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.TextureAsset)
            {
                mMaterial = CharacterBuilderManager.Instance.GetPlayerMaterial(name);
                if (mMaterial == null)
                {
                    mMaterial = info.mainAsset;
                    CharacterBuilderManager.Instance.AddPlayerMaterial(name, mMaterial);
                }
            }
            else if ((int)info.assetParams[0] == (int)AssetType.AnimAsset)
            {
                mAnim = CharacterBuilderManager.Instance.GetPlayerAnimation(name);
                if(mAnim == null)
                {
                    // Every AnimationClip in the bundle is loaded into one array, and Generate
                    // later adds each of them to the Animation component.
                    mAnim = info.LoadAll(typeof(AnimationClip));
                    CharacterBuilderManager.Instance.AddPlayerAnimation(name, mAnim);
                }
                

            }
        }

        // Completion fires before the batch is cleared, once the asset fields are filled from the
        // cache or the loaded bundles.
        CallLoadCompleteEvent();
        batch.Clear();
    }

    /// <summary>
    /// spwan means the base class produces the pooled instance or the bare stand-in. Otherwise a
    /// pooled character is preferred over instantiating the bone prefab.
    /// </summary>
    public override GameObject Generate()
    {
        if(spwan)
        {
            return base.Generate();
        }
        // A pooled instance for spwanId is returned without clips or material and becomes
        // mCharacterAssetSO.
        GameObject character =  ResourceManager.Instance.GetCharacter(spwanId);
        if (character != null)
        {
            mCharacterAssetSO = character;
            return character;
        }
        // Needs mBone from CreateWithConfig or AssetLoadingComplete; the clone takes spwanId as
        // its name.
        mCharacterAssetSO = Object.Instantiate(mBone) as GameObject;
        mCharacterAssetSO.name = spwanId;

        //带骨骼的动画
        Animation anim = mCharacterAssetSO.GetComponent<Animation>();
        if (anim != null && mAnim != null)
        {
            for (int i = 0; i < mAnim.Length; ++i)
            {
                // Clips are keyed by their own asset names, so playback must use the names that
                // came from the bundle.
                anim.AddClip(mAnim[i] as AnimationClip, mAnim[i].name);
            }
        }
        if (mMaterial != null)
        {
            // Passing true includes renderers on inactive children, so a model whose skinned mesh
            // starts inactive is still dressed.
            SkinnedMeshRenderer[] skinMesh = mCharacterAssetSO.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            if (skinMesh.Length > 0 && mMaterial != null)
            {
                SkinnedMeshRenderer skinMeshRender = skinMesh[0];
                // Only the first renderer is dressed, and the one-element array replaces all of
                // its material slots.
                skinMeshRender.materials = new Material[1] { mMaterial as Material };
            }
        }
        // SpawnCharacter takes over the clone and its result replaces it, and spwan makes later
        // Generate calls use the base class.
        if(useSpwan)
        {
            spwan = true;
            mCharacterAssetSO = ResourceManager.Instance.SpawnCharacter(mCharacterAssetSO);
        }
        return mCharacterAssetSO;
       
    }

    public override void CreateWithConfig(string id)
    {
        // Asking again for the current id does nothing, including not firing completion again.
        if(!string.IsNullOrEmpty(spwanId) && id == spwanId)
        {
            return;
        }
        // spwanId changes before the config lookup, so an id with no config is still remembered by
        // the same-id guard.
        spwanId = id;
    
        data = ItemDataManager.Instance.GetResourceData(id);
        // A missing config returns silently, without logging and without a completion event.
        if (data == null)
        {
            return;
        }

        // Clear runs only once config data exists, before any new asset is looked up or queued.
        Clear();
        //预设地址读取
      
        mCharacterAssetSO = ResourceManager.Instance.GetCharacter(id);
        if (mCharacterAssetSO != null)
        {
            spwan = true;
            CallLoadCompleteEvent();
            return;
        }
        AssetQuality Quality = AssetQuality.High;
        string model = data.id;
        // The bone key comes from the config entry's id, for example "abc" gives
        // "abc_characterBase", used both for the cache and for the path lookup.
        mBoneName = string.Format("{0}_characterBase",model);
        //创建一个批次加载器
        mBatch = AssetBundleManager.instance.CreateBatchAsset(AssetLoadingComplete);
        if (!string.IsNullOrEmpty(id))
        {
            mBone = CharacterBuilderManager.Instance.GetPlayerBone(mBoneName);
            if (null == mBone)
            {
                string ModelPath = CharacterResourceManager.Instance.GetAssetPath(mBoneName);
                // With no bundle path for the bone, an empty GameObject becomes the character,
                // spwan is set, and completion fires immediately.
                if (string.IsNullOrEmpty(ModelPath))
                {
                    mCharacterAssetSO = new GameObject();
                    spwan = true;
                    CallLoadCompleteEvent();
                    return;
                }
                //添加批次资源: 骨骼
                AssetBundleInfo BoneInfo = AssetBundleManager.instance.AddAsset2Batch(mBatch, ModelPath, Quality);
                // The type goes first and the name second, matching the indices that
                // AssetLoadingComplete reads.
                BoneInfo.assetParams.Add(AssetType.BoneAsset);
                BoneInfo.assetParams.Add(mBoneName);
            }
        }

        //添加批次资源: load mesh
        string MeshName = data.mesh_id;
        // Each part is optional: an empty id in the config skips it, and the helpers' results are
        // not checked.
        if (!string.IsNullOrEmpty(MeshName))
        {        
            LoadMesh(MeshName, mBatch, AssetQuality.High);
        }
        string MaterialName = data.mat_id;
        if (!string.IsNullOrEmpty(MaterialName))
        {
            LoadMaterial(MaterialName, mBatch);
        }
        string AnimName = data.anim_id;
        if (!string.IsNullOrEmpty(AnimName))
        {
            LoadAnimation(AnimName, mBatch);
        }
        // If nothing was queued, the handler is detached and completion is fired directly after
        // CreateEnd instead of by the batch.
        if(mBatch.assetCount < 1)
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
    /// False only for a null batch or an unresolvable path. A cache hit sets mAnim and queues
    /// nothing. mAnimName is recorded once the batch check passes.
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
        mAnim = CharacterBuilderManager.Instance.GetPlayerAnimation(mAnimName);
        if (mAnim == null)
        {
            string animPath = CharacterResourceManager.Instance.GetAssetPath(mAnimName);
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
    /// Same pattern for the material: the entry is tagged TextureAsset, and mMaterialName is kept
    /// for Dispose.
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
        mMaterial = CharacterBuilderManager.Instance.GetPlayerMaterial(mMaterialName);
        if (mMaterial == null)
        {
            string matPath = CharacterResourceManager.Instance.GetAssetPath(mMaterialName);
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
    /// Only mMesh is set, either from the cache or later from the bundle; no mesh name is kept on
    /// the builder.
    /// </summary>
    protected bool LoadMesh(string meshName, AssetBundleDep matBatch, AssetQuality quality = AssetQuality.High)
    {
        if (matBatch == null)
        {
            return false;
        }
        AssetQuality q = AssetQuality.High;
        AssetBundleInfo avaterInfo = null;
        mMesh = CharacterBuilderManager.Instance.GetPlayerMesh(meshName);
        if (mMesh == null)
        {
            string meshPath = CharacterResourceManager.Instance.GetAssetPath(meshName);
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

    public override void Dispose()
    {
       
        // Player bone and material entries are removed by name, which also removes them for any
        // other builder that cached the same name.
        CharacterBuilderManager.Instance.DisposeBone(mBoneName);
        CharacterBuilderManager.Instance.DisposeMaterial(mMaterialName);
        



        base.Dispose();
    }
}
