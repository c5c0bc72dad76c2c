/*
 * Parses item resource data once, from the Item config's JSON, when the singleton is constructed,
 * and looks entries up by name. If the config is missing, every lookup returns null.
 */
using UnityEngine;

public class ItemDataManager : Singleton<ItemDataManager>
{
    private ItemData data;

    public ItemDataManager()
    {
        ParseResource();
    }

    public ItemResourceData GetResourceData(string name)
    {
        if (data == null)
        {
            return null;
        }
        return data.GetData(name);
    }

    protected void ParseResource()
    {
        var itemConfig = Singleton<ResourceConfigManager>.Instance.GetConfig(AssetPathSetting.ITEM_RES_CONFIG_NAME);
        if (itemConfig != null)
        {
            data = LitJson.JsonMapper.ToObject<ItemData>(itemConfig.content);
        }
    }
}
