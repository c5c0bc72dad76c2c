/*
 * Builds the UI resource table once, in the constructor, by parsing the JSON config file named UI
 * from ResourceConfigManager; if that file is missing, every lookup returns null.
 */
using LitJson;

public class UIDataManager : Singleton<UIDataManager>
{
    private UIData uiData;

    public UIDataManager()
    {
        ParseUIResource();
    }



    public UIResourceData GetUIResourceData(string name)
    {
        if (uiData == null) return null;
        return uiData.GetData(name);
    }

    protected void ParseUIResource()
    {
		TextFileHolder file = Singleton<ResourceConfigManager>.Instance.GetConfig("UI");
        if (file != null)
        {
			uiData = JsonMapper.ToObject<UIData>(file.content);
        }
    }
}
