/*
 * Builds a wing model for an id as a CharacterBuilder. CreateWithConfig looks up "<id>_wing"
 * resource data and reuses a character already held by ResourceManager. Otherwise it queues bone,
 * mesh, material and animation bundles into one batch, skipping any piece CharacterBuilderManager
 * already caches. When the batch finishes, AssetLoadingComplete sorts each loaded asset by the
 * type tag and name stored in its assetParams, caches it and raises the load-complete event.
 * Generate then instantiates the bone and applies the clips and material, and Dispose releases the
 * cached bone, material and animation by name.
 */
using UnityEngine;

public class WingBuilder : CharacterBuilder
{
    public WingBuilder()
    {
    }

    protected void AssetLoadingComplete(AssetBundleDep batch)
    {
        // When a character has become available under spwanId since the batch started, it is used
        // as is and the batch contents are never read.
        if (mCharacterAssetSO == null)
        {
            mCharacterAssetSO = Singleton<ResourceManager>.Instance.GetCharacter(spwanId);
            if (mCharacterAssetSO != null)
            {
                spwan = true;
                CallLoadCompleteEvent();
                batch.Clear();
                return;
            }
        }
        for (int i = 0; i < batch.assetCount; i++)
        {
            AssetBundleInfo assetBundleInfo = batch.mDepAssets[i];
            // Entries carry a type tag at [0] and a name at [1], as the Load methods add them. A
            // shorter entry stops the loop with no completion event and no batch clear.
            if (assetBundleInfo.assetParams.Count < 2)
            {
                Debuger.Log("AssetBundleInfo Count less 2");
                return;
            }
            string name = assetBundleInfo.assetParams[1] as string;
            if ((AssetType)assetBundleInfo.assetParams[0] == CharacterBuilder.AssetType.BoneAsset)
            {
                // The manager's cache is checked first, so an asset already cached under this name
                // wins over the freshly loaded copy.
                mBone = Singleton<CharacterBuilderManager>.Instance.GetWingBone(name);
                if (null == mBone)
                {
                    mBone = assetBundleInfo.mainAsset;
                    Singleton<CharacterBuilderManager>.Instance.AddWingBone(name, assetBundleInfo.mainAsset);
                }
            }
            else if ((AssetType)assetBundleInfo.assetParams[0] == CharacterBuilder.AssetType.MeshAsset)
            {
                mMesh = Singleton<CharacterBuilderManager>.Instance.GetWingMesh(name);
                if (mMesh == null)
                {
                    mMesh = assetBundleInfo.mainAsset;
                    Singleton<CharacterBuilderManager>.Instance.AddWingMesh(name, mMesh);
                }
            }
            else if ((AssetType)assetBundleInfo.assetParams[0] == CharacterBuilder.AssetType.TextureAsset)
            {
                mMaterial = Singleton<CharacterBuilderManager>.Instance.GetWingMaterial(name);
                if (mMaterial == null)
                {
                    mMaterial = assetBundleInfo.mainAsset;
                    Singleton<CharacterBuilderManager>.Instance.AddWingMaterial(name, mMaterial);
                }
            }
            else if ((AssetType)assetBundleInfo.assetParams[0] == CharacterBuilder.AssetType.AnimAsset)
            {
                mAnim = Singleton<CharacterBuilderManager>.Instance.GetPlayerWingAnimation(name);
                if (mAnim == null)
                {
                    // Every AnimationClip in the bundle is loaded as an array, and Generate adds
                    // each one.
                    mAnim = assetBundleInfo.LoadAll(typeof(AnimationClip));
                    Singleton<CharacterBuilderManager>.Instance.AddPlayerWingAnimation(name, mAnim);
                }
            }
        }
        CallLoadCompleteEvent();
        batch.Clear();
    }

    /// <summary>
    /// Reuses the spawned or pooled instance, or the bare stand-in, when there is one. Otherwise it
    /// instantiates mBone, so mBone must be loaded before this call.
    /// </summary>
    public override GameObject Generate()
    {
        if (spwan)
        {
            return base.Generate();
        }
        GameObject character = Singleton<ResourceManager>.Instance.GetCharacter(spwanId);
        if (character != null)
        {
            mCharacterAssetSO = character;
            return character;
        }
        mCharacterAssetSO = (GameObject.Instantiate(mBone) as GameObject);
        mCharacterAssetSO.name = spwanId;
        Animation anim = mCharacterAssetSO.GetComponent<Animation>();
        if (anim != null && mAnim != null)
        {
            for (int i = 0; i < mAnim.Length; i++)
            {
                // Clips are registered under their own names.
                anim.AddClip(mAnim[i] as AnimationClip, mAnim[i].name);
            }
        }
        if (mMaterial != null)
        {
            SkinnedMeshRenderer[] skinMesh = mCharacterAssetSO.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (skinMesh.Length > 0)
            {
                SkinnedMeshRenderer skinnedMeshRenderer = skinMesh[0];
                // Only the first skinned renderer is changed, and all its material slots are
                // replaced by this single material.
                skinnedMeshRenderer.materials = new Material[]
				{
					mMaterial as Material
				};
            }
        }
        if (useSpwan)
        {
            spwan = true;
            mCharacterAssetSO = Singleton<ResourceManager>.Instance.SpawnCharacter(mCharacterAssetSO);
        }
        return mCharacterAssetSO;
    }

    public override void CreateWithConfig(string id)
    {
        // A repeated id returns at once. For example, a second CreateWithConfig("7") sees spwanId
        // "7_wing" and does nothing.
        if (!string.IsNullOrEmpty(spwanId) && id + "_wing" == spwanId)
        {
            return;
        }
        // spwanId is set before the data lookup, so when that lookup fails a retry with the same
        // id is also skipped by the check above.
        spwanId = id + "_wing";
        data = Singleton<ItemDataManager>.Instance.GetResourceData(id + "_wing");
        if (data == null)
        {
            return;
        }
        Clear();
        mCharacterAssetSO = Singleton<ResourceManager>.Instance.GetCharacter(id + "_wing");
        if (mCharacterAssetSO != null)
        {
            spwan = true;
            CallLoadCompleteEvent();
            return;
        }
        AssetQuality assetQuality = AssetQuality.High;
        // The bone name comes from data.id, not from the id argument.
        mBoneName = string.Format("{0}_characterBase", data.id);
        mBatch = AssetBundleManager.instance.CreateBatchAsset(new AssetBundleDep.AssetCollectDepComplete(AssetLoadingComplete));
        if (!string.IsNullOrEmpty(id))
        {
            mBone = Singleton<CharacterBuilderManager>.Instance.GetWingBone(mBoneName);
            if (mBone == null)
            {
                string wingAssetPath = Singleton<CharacterResourceManager>.Instance.GetWingAssetPath(mBoneName);
                if (string.IsNullOrEmpty(wingAssetPath))
                {
                    // With no bone path, an empty GameObject becomes the result and completion is
                    // raised, and no mesh, material or animation is requested.
                    mCharacterAssetSO = new GameObject();
                    spwan = true;
                    CallLoadCompleteEvent();
                    return;
                }
                AssetBundleInfo assetBundleInfo = AssetBundleManager.instance.AddAsset2Batch(mBatch, wingAssetPath, assetQuality, false);
                // Tag first, then name, matching the indices AssetLoadingComplete reads.
                assetBundleInfo.assetParams.Add(CharacterBuilder.AssetType.BoneAsset);
                assetBundleInfo.assetParams.Add(mBoneName);
            }
        }
        string mesh_id = data.mesh_id;
        if (!string.IsNullOrEmpty(mesh_id))
        {
            LoadMesh(mesh_id, mBatch, AssetQuality.High);
        }
        string mat_id = data.mat_id;
        if (!string.IsNullOrEmpty(mat_id))
        {
            LoadMaterial(mat_id, mBatch);
        }
        string anim_id = data.anim_id;
        if (!string.IsNullOrEmpty(anim_id))
        {
            LoadAnimation(anim_id, mBatch);
        }
        // With nothing queued, the batch handler is removed before CreateEnd, and completion is
        // raised directly below instead.
        if (mBatch.assetCount < 1)
        {
            mBatch.mLoadedCompleteHandler = null;
        }
        mBatch.CreateEnd();
        if (mBatch != null && mBatch.assetCount < 1)
        {
            CallLoadCompleteEvent();
        }
    }

    /// <summary>
    /// Returns false only when there is no batch or no asset path. It returns true both when the
    /// clips are already cached and when they were queued.
    /// </summary>
    protected bool LoadAnimation(string animName, AssetBundleDep matBatch)
    {
        if (matBatch == null)
        {
            return false;
        }
        // The name is kept even when loading fails, so Dispose releases it by this name.
        mAnimName = animName;
        AssetQuality assetQuality = AssetQuality.High;
        AssetBundleInfo assetBundleInfo = null;
        mAnim = Singleton<CharacterBuilderManager>.Instance.GetPlayerWingAnimation(mAnimName);
        if (mAnim == null)
        {
            string wingAssetPath = Singleton<CharacterResourceManager>.Instance.GetWingAssetPath(mAnimName);
            if (string.IsNullOrEmpty(wingAssetPath))
            {
                return false;
            }
            assetBundleInfo = AssetBundleManager.instance.AddAsset2Batch(matBatch, wingAssetPath, assetQuality, false);
            assetBundleInfo.assetParams.Add(CharacterBuilder.AssetType.AnimAsset);
            assetBundleInfo.assetParams.Add(mAnimName);
        }
        return true;
    }

    protected bool LoadMaterial(string materialName, AssetBundleDep matBatch)
    {
        if (matBatch == null)
        {
            return false;
        }
        mMaterialName = materialName;
        AssetQuality assetQuality = AssetQuality.High;
        AssetBundleInfo assetBundleInfo = null;
        // A cache hit sets mMaterial at once and adds nothing to the batch, and Generate later
        // applies it.
        mMaterial = Singleton<CharacterBuilderManager>.Instance.GetWingMaterial(mMaterialName);
        if (mMaterial == null)
        {
            string wingAssetPath = Singleton<CharacterResourceManager>.Instance.GetWingAssetPath(mMaterialName);
            if (string.IsNullOrEmpty(wingAssetPath))
            {
                return false;
            }
            assetBundleInfo = AssetBundleManager.instance.AddAsset2Batch(matBatch, wingAssetPath, assetQuality, false);
            assetBundleInfo.assetParams.Add(CharacterBuilder.AssetType.TextureAsset);
            assetBundleInfo.assetParams.Add(mMaterialName);
        }
        return true;
    }

    protected bool LoadMesh(string meshName, AssetBundleDep matBatch, AssetQuality quality = AssetQuality.High)
    {
        if (matBatch == null)
        {
            return false;
        }
        AssetQuality assetQuality = AssetQuality.High;
        AssetBundleInfo assetBundleInfo = null;
        // The mesh name is not kept in a field, so Dispose has no mesh name to release.
        mMesh = Singleton<CharacterBuilderManager>.Instance.GetWingMesh(meshName);
        if (mMesh == null)
        {
            string wingAssetPath = Singleton<CharacterResourceManager>.Instance.GetWingAssetPath(meshName);
            if (string.IsNullOrEmpty(wingAssetPath))
            {
                return false;
            }
            assetBundleInfo = AssetBundleManager.instance.AddAsset2Batch(matBatch, wingAssetPath, assetQuality, false);
            assetBundleInfo.assetParams.Add(CharacterBuilder.AssetType.MeshAsset);
            assetBundleInfo.assetParams.Add(meshName);
        }
        return true;
    }

    public override void Dispose()
    {
        // These releases use the names recorded in CreateWithConfig, LoadMaterial and
        // LoadAnimation. The base Dispose runs last.
        Singleton<CharacterBuilderManager>.Instance.DisposeWingBone(mBoneName);
        Singleton<CharacterBuilderManager>.Instance.DisposeWingMaterial(mMaterialName);
        Singleton<CharacterBuilderManager>.Instance.DisposeWingAnim(mAnimName);
        base.Dispose();
    }
}
