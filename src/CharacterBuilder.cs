using UnityEngine;

/// <summary>
/// The common part of the character builders (NPCBuilder, PlayerBuilder, WeaponBuilder, WingBuilder).
/// CreateWithConfig(id) looks up the id's pieces (bone prefab, mesh, material, animation clips) in
/// the builder's cache or queues their bundles in one batch; once they are there, or a pooled
/// character (or, without a bundle path for the bone, a bare stand-in) was set, CallLoadCompleteEvent
/// raises OnLoadComplete, and the user calls Generate to get the character.
/// </summary>
public abstract class CharacterBuilder
{
    /// <summary>What a batch entry holds: assetParams[0] of the entry, assetParams[1] its cache name.</summary>
    public enum AssetType
    {
        BoneAsset,
        MeshAsset,
        TextureAsset,
        AnimAsset,
    }

    public delegate void LoadCompleteDelegate(CharacterBuilder builder);

    /// <summary>Set by the builder's user: called when Generate can be called (without a bundle
    /// path, mCharacterAssetSO holds a bare stand-in, which Generate hands out).</summary>
    public LoadCompleteDelegate OnLoadComplete;

    /// <summary>The character: a pooled one, a bare stand-in, or the one Generate built.</summary>
    public GameObject mCharacterAssetSO;
    /// <summary>The name the character is built and pooled under.</summary>
    public string spwanId;
    /// <summary>mCharacterAssetSO is a pooled instance or the bare stand-in: Generate hands it out as
    /// it is.</summary>
    public bool spwan;
    /// <summary>Generate hands the built character to ResourceManager.SpawnCharacter.</summary>
    public bool useSpwan;
    public ItemResourceData data;
    /// <summary>Cleared when the id's own model has no bundle and the default model is built instead.</summary>
    public bool hasRes = true;

    /// <summary>The cache names of the pieces, "" until set: Dispose drops them from the caches.</summary>
    protected string mBoneName = string.Empty;
    protected string mMaterialName = string.Empty;
    protected string mAnimName = string.Empty;
    protected AssetBundleDep mBatch;
    protected Object mBone;
    protected Object mMesh;
    protected Object mMaterial;
    protected Object[] mAnim;

    /// <summary>The pooled character or bare stand-in that CreateWithConfig set (or the one spawned
    /// before).</summary>
    public virtual GameObject Generate()
    {
        return mCharacterAssetSO;
    }

    public abstract void CreateWithConfig(string id);

    protected void CallLoadCompleteEvent()
    {
        if (OnLoadComplete != null)
        {
            OnLoadComplete(this);
        }
    }

    /// <summary>
    /// Forgets the last build: a batch still loading is let go (its callback dropped, its bundles
    /// given back), the pieces and the character are no longer held. The character itself is left
    /// to its user.
    /// </summary>
    public virtual void Clear()
    {
        if (mBatch != null)
        {
            mBatch.mLoadedCompleteHandler = null;
            mBatch.Clear();
            mBatch = null;
        }
        mCharacterAssetSO = null;
        spwan = false;
        mBone = null;
        mMesh = null;
        mMaterial = null;
        mAnim = null;
        mBoneName = string.Empty;
        mMaterialName = string.Empty;
        mAnimName = string.Empty;
    }

    /// <summary>The builder is done with: Clear, and no more completion calls.</summary>
    public virtual void Dispose()
    {
        Clear();
        OnLoadComplete = null;
        spwanId = null;
        data = null;
    }
}
