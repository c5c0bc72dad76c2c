/*
 * process() maps each row of data_star_boss by exitId, throwing on a repeated exitId, and
 * getInvade reads that map. getInvadeByStar ignores the star field and reads by position instead.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 星球入侵配置表。
/// </summary>
[System.Serializable]
public class InvadeConfigLoader {
	public InvadeConfigVo[] data_star_boss;

	private Dictionary<int,InvadeConfigVo> dic = new Dictionary<int, InvadeConfigVo>();
	
	public void process()
	{
		foreach(InvadeConfigVo vo in data_star_boss )
		{
			dic.Add(vo.exitId,vo);
		}
	}	

	public InvadeConfigVo getInvade(int exitId)
	{
		if(dic.ContainsKey(exitId))
		{
			return dic[exitId];
		}
		
		return null;
	}

	public InvadeConfigVo getInvadeByStar(int star)
	{
		if(data_star_boss != null && data_star_boss.Length >= star)
		{
			// Star n returns element n-1, so star 3 gives data_star_boss[2]; star must be at least
			// 1.
			return data_star_boss[star -1];
		}
		return null;
	}
}
