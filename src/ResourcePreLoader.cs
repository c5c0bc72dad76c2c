/*
 * Loads a queue of effect resources one at a time and runs a callback when the queue is empty.
 * Load takes the first path off resPaths and starts an async effect load. LoadEffectComplete hands
 * a good result to ResourceManager and calls Load again, so paths are processed in the order they
 * were added. Failed loads are skipped and the chain goes on.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

public class ResourcePreLoader
{
    public CallBack loadcomplete;
    private ResourcePreLoaderType _type;
	public List<string> resPaths = new List<string>();
	private AssetBundleDep m_assetDep;

	public ResourcePreLoader(ResourcePreLoaderType type)
    {
		_type = type;
    }

	public ResourcePreLoaderType Type
	{
		get { return _type; }
	}
     
    public void addStr(string res)
    {
        resPaths.Add(res);
    }

    public void Load()
    {
        // An empty queue, including one with no paths ever added, completes at once.
        if (resPaths.Count == 0)
        {
            loadAllComplete();
            return;
        }
        string uri = resPaths[0];
        resPaths.RemoveAt(0);
		switch(_type)
		{
			case ResourcePreLoaderType.Effect:
				// Only the Effect type starts a load; for any other type the chain stops here and
				// loadcomplete never runs.
				Singleton<ResourceManager>.Instance.LoadEffectAsyn(uri, LoadEffectComplete, out m_assetDep);
			break;
		}
       
    }

    public void Dispose()
    {
		if (m_assetDep != null)
		{
			if (_type == ResourcePreLoaderType.Effect)
				m_assetDep.mLoadedCompleteHandler = Singleton<ResourceManager>.Instance.LoadResourceComplete;
		}		
        loadcomplete = null;
    }

	//特效预加载处理
	public void LoadEffectComplete(AssetBundleDep assetDep)
	{
		if (assetDep == null || !assetDep.isDone || assetDep.error || assetDep.GetAsset() == null)
		{
			m_assetDep = null;
			Load();
			return;
		}

		Singleton<ResourceManager>.Instance.LoadResourceComplete(assetDep);
		m_assetDep = null;

		Load();
	}

    private void loadAllComplete()
    {
        // resPaths becomes null, so calling addStr or Load after completion throws; each loader
        // runs only once.
        resPaths = null;
        if (loadcomplete != null)
        {
            loadcomplete();
        }
        loadcomplete = null;
    }
}
