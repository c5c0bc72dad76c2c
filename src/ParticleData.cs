using System;

/// <summary>The Effect table of GlobalConfig (JSON, read with LitJson): the effects and the bundles they need.</summary>
public class ParticleData
{
    public ParticleResourceData[] list;

    /// <summary>The row of that effect name, or null.</summary>
    public ParticleResourceData GetData(string name)
    {
        if (list == null)
        {
            return null;
        }
        return Array.Find(list, row => row.name == name);
    }
}

/// <summary>One effect: its name (its bundle's name) and the urls of the bundles it depends on.</summary>
public class ParticleResourceData
{
    public string name;
    public string[] deps;
}
