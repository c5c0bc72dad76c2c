/*
 * process() indexes data_guider by id and throws on a repeated id. getGuideConfig returns null for
 * a missing id, and also before process() runs, since dic starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GuideConfigLoader {

	public GuideConfigVo[] data_guider;

	private Dictionary<int,GuideConfigVo> dic = new Dictionary<int, GuideConfigVo>();
	
	public void process()
	{
		foreach(GuideConfigVo vo in data_guider )
		{
			dic.Add(vo.id, vo);
		}
	}	

	public GuideConfigVo getGuideConfig(int id)
	{
		if(dic.ContainsKey(id))
		{
			return dic[id];
		}
		
		return null;
	}
}
