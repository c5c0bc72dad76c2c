using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's resources.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    public ResourcePool EffectPool = new ResourcePool();
    public ResourcePool CommonPool = new ResourcePool();
    public ResourcePool UIEffectPool = new ResourcePool();

    /// <summary>The bytes of a binary resource (a .bytes file under Resources), or null.</summary>
    public byte[] LoadBinaryData(string path)
    {
        TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            return null;
        }
        return asset.bytes;
    }
}

/// <summary>Instances kept for reuse, by prefab name.</summary>
public class ResourcePool
{
    public Dictionary<string, List<GameObject>> prefabPools = new Dictionary<string, List<GameObject>>();
}
