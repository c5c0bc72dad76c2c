/*
 * Loads the global config bundle at startup, turns its text asset into a name-to-file table, then
 * preloads the listed resources as one batch before firing LoginStart. Initialize requests the
 * config asset with OnConfigLoadComplete as its callback. That callback fills m_fileList through
 * LoadConfig and queues each preload entry, with the entry named Font set as the batch's own
 * asset. AssetLoadingComplete takes the font from that asset, sets progress to 100 and dispatches
 * LoginStart. When resources load directly from Resources, the whole chain is skipped.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.IO;

public class ResourceConfigManager : Singleton<ResourceConfigManager>
{
	protected AssetBundleInfo m_configAsset;
	private ResourceConfigMap configMap;
	private AssetBundleDep mBatch;
	private int progress;
	public Font font;

	private Dictionary<string, TextFileHolder> m_fileList = new Dictionary<string, TextFileHolder>();

    public ResourceConfigManager()
    {
    }


	public override void Initialize()
	{
		// Direct-resource mode needs no config bundle, so the loading view is finished and login
		// starts at once.
		if (Client_Main.IsLoadByResource)
		{
			Client.loadView.setProgress(100);
			Client.DestroyView();
			SingletonEventDispatcher<EventManager>.Instance.dispatchEvent(EventName.LoginStart);
			return;
		}
		// Adds 10 points to the loading bar for the config step, e.g. 30 becomes 40; TimerHandler
		// later scales from this base.
		progress = Client.loadView.ProgressValue + 10;
		Client.loadView.setProgress(progress);
		m_configAsset = AssetBundleManager.instance.GetAsset(AssetPathSetting.GLOBLE_CONFIG_RES_NAME, OnConfigLoadComplete, AssetQuality.Plain, false, false, null);

    }

    private void OnConfigLoadComplete(AssetBundleInfo assetInfo)
	{
		Debug.LogError(assetInfo.url);
		if (!LoadConfig(assetInfo))
		{
			Debuger.LogError("Upload setting" + assetInfo.url + "Error!" + assetInfo.error);
			return;
		}
		// The config bundle's reference count is cleared once its content has been copied into
		// m_fileList.
		m_configAsset.refCount = 0;
        Client.loadView.setProgress(progress);
        mBatch = AssetBundleManager.instance.CreateBatchAsset(AssetLoadingComplete);
        for (int i = 0; i < ConfigManager.preLoader.Resource.Length; ++i)
        {
            // The Font entry is loaded on its own and set as the batch's main asset, so
            // AssetLoadingComplete can read it through GetAsset; every other entry is just added
            // to the batch.
            if (ConfigManager.preLoader.Resource[i].name == "Font")
            {
                AssetBundleInfo fontBundle = AssetBundleManager.instance.GetAsset(ConfigManager.preLoader.Resource[i].url, mBatch.AssetComplete, AssetQuality.High, false, true, null);
                mBatch.url = ConfigManager.preLoader.Resource[i].url;
                mBatch.SetAsset(fontBundle);
                continue;
            }
            AssetBundleManager.instance.AddAsset2Batch(mBatch, ConfigManager.preLoader.Resource[i].url, AssetQuality.High, true);
        }
        mBatch.CreateEnd();
    }
    private void TimerHandler(object[] args)
	{
		// Maps batch progress onto the rest of the bar, e.g. base 40 with the batch at 0.5 gives
		// 40 + 30 = 70.
		Client.loadView.setProgress(progress + (int)((100 - progress) * mBatch.progress));
	}

	private void CloseLoadingView(object[] args)
	{
	}
	/// <summary>
	/// Returns the URL of the first preload entry with the given name, or an empty string when none
	/// matches.
	/// </summary>
	private string GetUrl(string name)
    {
        for (int i = 0; i < ConfigManager.preLoader.Resource.Length; ++i)
        {
            if (ConfigManager.preLoader.Resource[i].name == name)
            {
                return ConfigManager.preLoader.Resource[i].url;
            }
        }
        return string.Empty;
    }
	private void AssetLoadingComplete(AssetBundleDep assetBundleDep)
	{
        Debuger.Log("Switch to login mode");
		// The font comes from the batch's main asset, set from the Font entry in
		// OnConfigLoadComplete; it is null if that asset is not a Font.
		font = assetBundleDep.GetAsset().mainAsset as Font;
		Client.loadView.setProgress(100);
		SingletonEventDispatcher<EventManager>.Instance.dispatchEvent(EventName.LoginStart);
        assetBundleDep.Clear();
    }



    public bool LoadConfig(AssetBundleInfo asset)
	{
		if (asset == null)
		{
			Debuger.LogError("ResourceConfigManager LoadConfig failed! asset = " + asset);
			return false;
		}
		TextAsset txt = asset.mainAsset as TextAsset;
		BinaryFormatter binFormatter = new BinaryFormatter();
		MemoryStream stream = new MemoryStream(txt.bytes);
		// The text asset's bytes hold a BinaryFormatter-serialized ResourceConfigMap; if they
		// deserialize to another type, configMap is null and no files are added, yet true is still
		// returned.
		configMap = binFormatter.Deserialize(stream) as ResourceConfigMap;
		if (configMap != null)
		{
			for (int i = 0; i < configMap.list.Length; i++)
			{
				TextFileHolder fileHolder = configMap.list[i];
				// Dictionary.Add throws on a duplicate name, so file names in the map must be
				// unique, and LoadConfig must not run twice without UnInitialize clearing the
				// table.
				m_fileList.Add(fileHolder.name, fileHolder);
			}
		}
		return true;
	}



	public TextFileHolder GetConfig(string name)
	{
		// In direct-resource mode no table is loaded, so callers get null here.
		if (Client_Main.IsLoadByResource)
		{
			return null;
		}
		if (!m_fileList.ContainsKey(name))
		{
			return null;
		}
		return m_fileList[name];
	}

	public override void UnInitialize()
	{
		m_fileList.Clear();
		m_configAsset.refCount = 0;
	}
}
