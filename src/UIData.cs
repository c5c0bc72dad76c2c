using System;

/// <summary>The UI table of GlobalConfig (JSON, read with LitJson): the views and the bundles they need.</summary>
public class UIData
{
    public UIResourceData[] list;

    /// <summary>The row of that view name, or null.</summary>
    public UIResourceData GetData(string name)
    {
        if (list == null)
        {
            return null;
        }
        return Array.Find(list, row => row.name == name);
    }
}

/// <summary>One view: its name (its bundle's name) and the urls of the bundles it depends on (atlases, fonts).</summary>
public class UIResourceData
{
    public string name;
    public string[] deps;
}
