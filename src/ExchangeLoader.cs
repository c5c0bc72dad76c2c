/*
 * process() maps each trader row by id into the public dic and throws on a repeated id;
 * getExchangeVo returns null for an id not in the map.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 兑换配置表。
/// </summary>
[System.Serializable]
public class ExchangeLoader {
	public ExchangeVo[] trader;

	public Dictionary<int,ExchangeVo> dic = new Dictionary<int, ExchangeVo>();

	public void process()
	{
		foreach(ExchangeVo vo in trader)
		{
			dic.Add(vo.id, vo);
		}
	}	

	public ExchangeVo getExchangeVo(int id)
	{
		if(dic.ContainsKey(id))
		{
			return dic[id];
		}
		
		return null;
	}
}
