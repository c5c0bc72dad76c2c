/*
 * Twelve dictionaries, four per kind (bone, mesh, material, animation clip set), sit behind one
 * pair of generic helpers: each public Get, Add and Dispose method only picks its dictionary and
 * forwards the name. Add reports whether it stored the object, so a caller can tell its piece was
 * already cached under that name. Clear empties all twelve at once, while each Dispose method
 * removes one name from one dictionary.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared, name-keyed caches of the pieces of players (PlayerBuilder), weapons (WeaponBuilder) and
/// wings (WingBuilder): bone prefabs, meshes, materials and animation clip sets, as NPCBuilderManager
/// keeps those of NPCs. The first object stored under a name wins; a missing or destroyed entry reads
/// as null. Only references are held: Dispose and Clear drop entries without unloading anything.
/// </summary>
public class CharacterBuilderManager : Singleton<CharacterBuilderManager>
{
    /// <summary>
    /// Player pieces; the weapon and wing groups below have the same four shapes, keyed by cache
    /// name.
    /// </summary>
    Dictionary<string, Object> mPlayerBoneMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mPlayerMeshMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mPlayerMaterialMap = new Dictionary<string, Object>();
    Dictionary<string, Object[]> mPlayerAnimMap = new Dictionary<string, Object[]>();
    Dictionary<string, Object> mWeaponBoneMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mWeaponMeshMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mWeaponMaterialMap = new Dictionary<string, Object>();
    Dictionary<string, Object[]> mWeaponAnimMap = new Dictionary<string, Object[]>();
    Dictionary<string, Object> mWingBoneMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mWingMeshMap = new Dictionary<string, Object>();
    Dictionary<string, Object> mWingMaterialMap = new Dictionary<string, Object>();
    Dictionary<string, Object[]> mWingAnimMap = new Dictionary<string, Object[]>();

    /// <summary>
    /// The data != null test goes through UnityEngine.Object's overloaded equality, which is how a
    /// destroyed entry is caught; the entry itself stays in the map, so a later Add under that name
    /// still returns false.
    /// </summary>
    static Object Get(Dictionary<string, Object> map, string name)
    {
        Object data;
        if (name != null && map.TryGetValue(name, out data) && data != null)
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// The array is returned without checking its elements, so destroyed clips inside it are not
    /// detected here.
    /// </summary>
    static Object[] Get(Dictionary<string, Object[]> map, string name)
    {
        Object[] data;
        if (name != null && map.TryGetValue(name, out data))
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// Refuses a null name and any name already present, even one whose stored object was
    /// destroyed, so the first object stays; on a refusal the caller's object is not kept here.
    /// </summary>
    static bool Add<T>(Dictionary<string, T> map, string name, T data)
    {
        if (name == null || map.ContainsKey(name))
        {
            return false;
        }
        map.Add(name, data);
        return true;
    }

    /// <summary>
    /// Removing an absent name does nothing; a null name is skipped because Dictionary.Remove
    /// throws on a null key.
    /// </summary>
    static void Remove<T>(Dictionary<string, T> map, string name)
    {
        if (name != null)
        {
            map.Remove(name);
        }
    }

    public Object GetPlayerBone(string name) { return Get(mPlayerBoneMap, name); }
    public bool AddPlayerBone(string name, Object data) { return Add(mPlayerBoneMap, name, data); }
    public Object GetPlayerMesh(string name) { return Get(mPlayerMeshMap, name); }
    public bool AddPlayerMesh(string name, Object data) { return Add(mPlayerMeshMap, name, data); }
    /// <summary>A stored object that is not a Material reads as null, as in NPCBuilderManager.</summary>
    public Material GetPlayerMaterial(string name) { return Get(mPlayerMaterialMap, name) as Material; }
    public bool AddPlayerMaterial(string name, Object data) { return Add(mPlayerMaterialMap, name, data); }
    public Object[] GetPlayerAnimation(string name) { return Get(mPlayerAnimMap, name); }
    public bool AddPlayerAnimation(string name, Object[] data) { return Add(mPlayerAnimMap, name, data); }
    /// <summary>
    /// Only bone and material entries of players can be removed one by one; player meshes and clip
    /// sets leave only through Clear.
    /// </summary>
    public void DisposeBone(string name) { Remove(mPlayerBoneMap, name); }
    public void DisposeMaterial(string name) { Remove(mPlayerMaterialMap, name); }

    public Object GetWeaponBone(string name) { return Get(mWeaponBoneMap, name); }
    public bool AddWeaponBone(string name, Object data) { return Add(mWeaponBoneMap, name, data); }
    public Object GetWeaponMesh(string name) { return Get(mWeaponMeshMap, name); }
    public bool AddWeaponMesh(string name, Object data) { return Add(mWeaponMeshMap, name, data); }
    public Material GetWeaponMaterial(string name) { return Get(mWeaponMaterialMap, name) as Material; }
    public bool AddWeaponMaterial(string name, Object data) { return Add(mWeaponMaterialMap, name, data); }
    /// <summary>
    /// The weapon and wing clip sets go by Player...Animation names but live in their own
    /// dictionaries, apart from mPlayerAnimMap.
    /// </summary>
    public Object[] GetPlayerWeaponAnimation(string name) { return Get(mWeaponAnimMap, name); }
    public bool AddPlayerWeaponAnimation(string name, Object[] data) { return Add(mWeaponAnimMap, name, data); }
    public void DisposeWeaponBone(string name) { Remove(mWeaponBoneMap, name); }
    public void DisposeWeaponMaterial(string name) { Remove(mWeaponMaterialMap, name); }
    public void DisposeWeaponAnim(string name) { Remove(mWeaponAnimMap, name); }

    public Object GetWingBone(string name) { return Get(mWingBoneMap, name); }
    public bool AddWingBone(string name, Object data) { return Add(mWingBoneMap, name, data); }
    public Object GetWingMesh(string name) { return Get(mWingMeshMap, name); }
    public bool AddWingMesh(string name, Object data) { return Add(mWingMeshMap, name, data); }
    public Material GetWingMaterial(string name) { return Get(mWingMaterialMap, name) as Material; }
    public bool AddWingMaterial(string name, Object data) { return Add(mWingMaterialMap, name, data); }
    public Object[] GetPlayerWingAnimation(string name) { return Get(mWingAnimMap, name); }
    public bool AddPlayerWingAnimation(string name, Object[] data) { return Add(mWingAnimMap, name, data); }
    public void DisposeWingBone(string name) { Remove(mWingBoneMap, name); }
    public void DisposeWingMaterial(string name) { Remove(mWingMaterialMap, name); }
    public void DisposeWingAnim(string name) { Remove(mWingAnimMap, name); }

    /// <summary>Empties every cache (a scene change).</summary>
    public void Clear()
    {
        // The Object-valued maps are walked in one array; the three clip-set maps have a different
        // value type, so they are cleared separately below.
        foreach (Dictionary<string, Object> map in new[] { mPlayerBoneMap, mPlayerMeshMap, mPlayerMaterialMap, mWeaponBoneMap, mWeaponMeshMap, mWeaponMaterialMap, mWingBoneMap, mWingMeshMap, mWingMaterialMap })
        {
            map.Clear();
        }
        mPlayerAnimMap.Clear();
        mWeaponAnimMap.Clear();
        mWingAnimMap.Clear();
    }
}
