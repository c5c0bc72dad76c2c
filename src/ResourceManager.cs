using System.Collections.Generic;
using System.IO;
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

    /// <summary>
    /// Starts loading an effect bundle together with the bundles that the Effect table lists for it
    /// (by the bundle's name); handler gets the group once all are done.
    /// </summary>
    public void LoadEffectAsyn(string url, AssetBundleDep.AssetCollectDepComplete handler, out AssetBundleDep assetDep)
    {
        List<string> deps = null;
        ParticleResourceData data = Singleton<ParticleManager>.Instance.GetParticleResourceData(Path.GetFileNameWithoutExtension(url));
        if (data != null && data.deps != null)
        {
            deps = new List<string>(data.deps);
        }
        assetDep = AssetBundleManager.instance.GetCollectDepAsset(url, deps, handler, AssetQuality.High);
    }

    /// <summary>
    /// The end of an effect load: an inactive instance of the effect is kept in EffectPool under its
    /// bundle's name, and the group's references are given back.
    /// </summary>
    public void LoadResourceComplete(AssetBundleDep assetDep)
    {
        AssetBundleInfo info = assetDep.GetAsset();
        GameObject prefab = info == null ? null : info.mainAsset as GameObject;
        if (!assetDep.error && prefab != null)
        {
            GameObject effect = Object.Instantiate(prefab) as GameObject;
            effect.name = prefab.name;
            effect.SetActive(false);
            Keep(EffectPool, info.name, effect);
        }
        assetDep.Clear();
    }

    /// <summary>A new instance of the character kept under that name by SpawnCharacter, or null.</summary>
    public GameObject GetCharacter(string name)
    {
        List<GameObject> pool;
        if (name == null || !CommonPool.prefabPools.TryGetValue(name, out pool) || pool.Count == 0 || pool[0] == null)
        {
            return null;
        }
        GameObject character = Object.Instantiate(pool[0]) as GameObject;
        character.name = name;
        character.SetActive(true);
        return character;
    }

    /// <summary>
    /// Keeps a built character (inactive, in CommonPool) as the model of its name and returns an
    /// instance of it to use; GetCharacter gives further ones without loading.
    /// </summary>
    public GameObject SpawnCharacter(GameObject character)
    {
        if (character == null)
        {
            return null;
        }
        character.SetActive(false);
        Object.DontDestroyOnLoad(character);
        Keep(CommonPool, character.name, character);
        return GetCharacter(character.name);
    }

    private static void Keep(ResourcePool pool, string name, GameObject go)
    {
        List<GameObject> list;
        if (!pool.prefabPools.TryGetValue(name, out list))
        {
            list = new List<GameObject>();
            pool.prefabPools.Add(name, list);
        }
        list.Add(go);
    }

    /// <summary>Destroys what the pools keep and empties them (a scene change).</summary>
    public override void UnInitialize()
    {
        foreach (ResourcePool pool in new ResourcePool[] { EffectPool, CommonPool, UIEffectPool })
        {
            foreach (List<GameObject> list in pool.prefabPools.Values)
            {
                foreach (GameObject go in list)
                {
                    Object.Destroy(go);
                }
            }
            pool.prefabPools.Clear();
        }
    }
}

/// <summary>Instances kept for reuse, by prefab name.</summary>
public class ResourcePool
{
    public Dictionary<string, List<GameObject>> prefabPools = new Dictionary<string, List<GameObject>>();
}
