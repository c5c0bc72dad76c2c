/*
 * process() turns two deserialized tables into lookups. data_eve becomes an id-to-cardId map, and
 * data_fashion rows are grouped into per-career lists: rows with type 1 go into fashionDic and any
 * other type into equipDic. Both arrays are set to null afterwards, so process() can run only
 * once. The getters return the stored lists themselves, so a caller's changes to a list show up in
 * later lookups.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class EveLoader
{
    public EveVo[] data_eve;
    public EveFashionVo[] data_fashion;
    private Dictionary<int, int> configDic = new Dictionary<int, int>();
    /// 职业对应的能时装   二维数组改成一维数组
    private Dictionary<int, List<EveFashionVo>> fashionDic = new Dictionary<int, List<EveFashionVo>>();


    /// 时装职业对应装备key 二维数组改成一维数组
    private Dictionary<int, List<EveFashionVo>> equipDic = new Dictionary<int, List<EveFashionVo>>();

    public void process()
    {
        foreach (EveVo vo in data_eve)
        {
            // Add throws on a repeated id, so data_eve ids must be unique.
            configDic.Add(vo.id, vo.cardId);
        }
        data_eve = null;

        foreach (EveFashionVo vo in data_fashion)
        {
            if (vo.type == 1)
		    {
                if (fashionDic.ContainsKey(vo.career))
			    {
                    fashionDic[vo.career].Add(vo);
			    }
			    else
			    {
                    List<EveFashionVo> list = new List<EveFashionVo>();
                    list.Add(vo);
                    fashionDic.Add(vo.career, list);
			    }
		    }
		    else
		    {
                if (equipDic.ContainsKey(vo.career))
			    {
                    equipDic[vo.career].Add(vo);
			    }
			    else
			    {
                    List<EveFashionVo> list = new List<EveFashionVo>();
                    list.Add(vo);
                    equipDic.Add(vo.career, list);
			    }
		    }
        }
        data_fashion = null;
    }

    public int getCardId(int id)
    {
        if (configDic.ContainsKey(id))
		{
			return configDic[id];
		}
		// An unknown id gives 0 rather than throwing.
		return 0;
    }

    public List<EveFashionVo> getFashionIds(int career)
	{
		if (fashionDic.ContainsKey(career))
		{
            return fashionDic[career];
		}
		// Returns null, not an empty list, when a career has no type-1 rows.
		return null;
	}

    public List<EveFashionVo> getEquipIds(int career)
	{
		if (equipDic.ContainsKey(career))
		{
            return equipDic[career];
		}
		return null;
	}

}

[System.Serializable]
public class EveVo
{
    public int id;
    public int cardId;
}

[System.Serializable]
public class EveFashionVo
{
    public int career;
    public int ids;
    public string name;
    public int type;
}
