/*
 * process() indexes two gift tables. Gifts are mapped by id, keeping the first row on a repeated
 * id, and random-gift rows go into a two-level map keyed by list_id and then list_no. getGift and
 * getRandGiftVo return null when a key is missing.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GiftVo
{
	public int id;
	public string name;
	public int type;
	public int get_way;
	public string money_list;
	public string fix_list;
	public string rand_list;
}

[System.Serializable]
public class RandGiftVo
{
	public int list_id;
	public int list_no;
	public int goods_id;
	public int num;
	public int career_change;
	public string career_list;
}

[System.Serializable]
public class GiftConfigLoader
{
	public GiftVo[] gift;
	public RandGiftVo[] randgift;

	private Dictionary<int,GiftVo> dic = new Dictionary<int, GiftVo>();
	public Dictionary<int,Dictionary<int,RandGiftVo>> randGiftDic = new Dictionary<int, Dictionary<int, RandGiftVo>>();
	public void process()
	{
		foreach(GiftVo vo in gift )
		{
			if(!dic.ContainsKey(vo.id))
			{
				dic.Add(vo.id, vo);
			}
		}

		foreach(RandGiftVo vo in randgift)
		{
			Dictionary<int,RandGiftVo> childDic = null;
			if(randGiftDic.ContainsKey(vo.list_id))
			{
				childDic = randGiftDic[vo.list_id];
			}
			else
			{
				childDic = new Dictionary<int, RandGiftVo>();
				randGiftDic.Add(vo.list_id, childDic);
			}
			// Add throws on a repeated (list_id, list_no) pair, unlike the gift loop above, which
			// skips duplicates.
			childDic.Add(vo.list_no,vo);
		}
	}	

	public GiftVo getGift(int id)
	{
		if(dic.ContainsKey(id))
		{
			return dic[id];
		}

		return null;
	}

	public RandGiftVo getRandGiftVo(int listId,int listNo)
	{
		Dictionary<int,RandGiftVo> childDic;
		// On a miss, TryGetValue sets childDic to null, and the next check relies on that.
		randGiftDic.TryGetValue(listId, out childDic);
		if(childDic != null && childDic.ContainsKey(listNo))
		{
			return childDic[listNo];
		}
		return null;
	}
}
