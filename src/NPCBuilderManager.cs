/*
 * Holds name-keyed caches of NPC bone prefabs, meshes, materials and animation clip arrays that
 * NPCBuilder instances share through the singleton instance. A builder looks an asset up before
 * queueing its bundle and adds it after loading. The first object added under a name stays until a
 * Dispose method or Clear removes it.
 */
using UnityEngine;
using System.Collections.Generic;
public class NPCBuilderManager : Singleton<NPCBuilderManager>
{
    Dictionary<string, Object> mNpcMaterialMap = null;
    Dictionary<string, Object> mNpcBoneMap = null;
    Dictionary<string, Object> mNpcMeshMap = null;

    /// <summary>
    /// Animation entries hold every clip from one bundle, so their values are arrays rather than
    /// single objects.
    /// </summary>
    Dictionary<string, Object[]> mNpcAnimMap = null;
    public NPCBuilderManager()
    {
        mNpcBoneMap = new Dictionary<string, Object>();
        mNpcMeshMap = new Dictionary<string, Object>();
        mNpcMaterialMap = new Dictionary<string, Object>(); 
        mNpcAnimMap = new Dictionary<string, Object[]>();
    }
    /// <summary>
    /// Removal by name; a name that is not present is ignored.
    /// </summary>
    public void DisposeNpcBone(string name)
    {
        mNpcBoneMap.Remove(name);
    }
    public void DisposeMaterial(string name)
    {
        mNpcMaterialMap.Remove(name);
    }
    public void DisposeAnim(string name)
    {
        mNpcAnimMap.Remove(name);
    }
    public Object GetNPCBone(string boneName)
    {
        Object data;
        // The != test uses UnityEngine.Object equality, so a destroyed asset still in the map
        // reads as absent and the caller queues its bundle again.
        if (mNpcBoneMap != null && mNpcBoneMap.TryGetValue(boneName, out data) && data != null)
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// Returns false and keeps the existing object when the name is already present, even if that
    /// object has been destroyed.
    /// </summary>
    public bool AddNPCBone(string boneName, Object data)
    {
        if (mNpcBoneMap.ContainsKey(boneName))
        {
            return false;
        }
        mNpcBoneMap.Add(boneName, data);
        return true;
    }

    public Material GetNPCMaterial(string matName)
    {
        Object data = null;
        
        if (mNpcMaterialMap != null && mNpcMaterialMap.TryGetValue(matName, out data))
        {
            if (data != null)
            {
                // A stored object that is not a Material yields null, as if the name were absent.
                return data as Material;
            }
        }
        return null;
    }

    /// <summary>
    /// Same first-wins rule as the other Add methods, but it does not report whether anything was
    /// stored.
    /// </summary>
    public void AddNPCMaterial(string matName, Object newMat)
    {
        if (!mNpcMaterialMap.ContainsKey(matName))
        {
            mNpcMaterialMap.Add(matName, newMat);
        }
    }

    public bool AddNPCMesh(string meshName, Object data)
    {
        if (mNpcMeshMap.ContainsKey(meshName))
        {
            return false;
        }
        mNpcMeshMap.Add(meshName, data);
        return true;
    }

    public Object GetNPCMesh(string name)
    {
        Object data = null;
        if (mNpcMeshMap.TryGetValue(name, out data))
        {
            if (data != null)
            {
                return data ;
            }
        }
        return null;
    }

    public bool AddNPCAnimation(string animName, Object[] data)
    {
        if (mNpcAnimMap.ContainsKey(animName))
        {
            return false;
        }
        mNpcAnimMap.Add(animName, data);
        return true;
    }

    public Object[] GetNPCAnimation(string name)
    {
        Object[] data = null;
        if (mNpcAnimMap.TryGetValue(name, out data))
        {
            if (data != null)
            {
                return data;
            }
        }
        return null;
    }
    /// <summary>
    /// Empties all four caches; builders that already hold these objects in their fields keep them.
    /// </summary>
    public void Clear()
    {
        mNpcBoneMap.Clear();
        mNpcMeshMap.Clear();
        mNpcMaterialMap.Clear();
        mNpcAnimMap.Clear();
    }
}
