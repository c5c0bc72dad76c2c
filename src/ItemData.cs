using System;

/// <summary>The Item table of GlobalConfig (JSON, read with LitJson): the model pieces of each item.</summary>
public class ItemData
{
    public ItemResourceData[] list;

    /// <summary>The row with that id, or null.</summary>
    public ItemResourceData GetData(string name)
    {
        if (list == null)
        {
            return null;
        }
        return Array.Find(list, row => row.id == name);
    }
}

/// <summary>One item: its id (the bone bundle is "{id}_characterBase") and its mesh, material and animation names.</summary>
public class ItemResourceData
{
    public string id;
    public string mesh_id;
    public string mat_id;
    public string anim_id;
}
