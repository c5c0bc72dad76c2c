using System.Collections.Generic;
using LitJson;

/// <summary>
/// Where the character bundles lie. The Character table of GlobalConfig (JSON) maps, for each kind
/// ("player", "npc", "weapon", "wing"), an asset name to its bundle url; an unknown name gives "".
/// </summary>
public class CharacterResourceManager : Singleton<CharacterResourceManager>
{
    private Dictionary<string, Dictionary<string, string>> paths;

    public CharacterResourceManager()
    {
        // Parsed once: without the config (resource mode) every path is "".
        TextFileHolder file = Singleton<ResourceConfigManager>.Instance.GetConfig(AssetPathSetting.CHARACTER_RES_CONFIG_NAME);
        if (file != null)
        {
            paths = JsonMapper.ToObject<Dictionary<string, Dictionary<string, string>>>(file.content);
        }
    }

    public string GetAssetPath(string name)
    {
        return GetPath("player", name);
    }

    public string GetNPCAssetPath(string name)
    {
        return GetPath("npc", name);
    }

    public string GetWeaponAssetPath(string name)
    {
        return GetPath("weapon", name);
    }

    public string GetWingAssetPath(string name)
    {
        return GetPath("wing", name);
    }

    private string GetPath(string kind, string name)
    {
        Dictionary<string, string> kindPaths;
        string url;
        if (paths == null || name == null || !paths.TryGetValue(kind, out kindPaths) || !kindPaths.TryGetValue(name, out url))
        {
            return string.Empty;
        }
        return url;
    }
}
