using System;

/// <summary>One config file of the resource config map: its name and text.</summary>
[Serializable]
public class TextFileHolder
{
    public string name;
    public string content;
}

/// <summary>The resource configs that GlobalConfig.assetbundle holds.</summary>
[Serializable]
public class ResourceConfigMap
{
    public TextFileHolder[] list;
}
