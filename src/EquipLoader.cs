/*
 * Holds the equipment tables as deserialized arrays: upgrade, advance, strengthen, stone, merge,
 * word, suit, fashion and related rows, most of them with GoodsNum material lists. Only the
 * fashion table gets an index: process() builds a map from fashion_id to its row, and GetFashionVo
 * reads that map. process() must run before GetFashionVo, because fashionVoDic stays null until
 * then and the lookup would throw.
 */
using System.Collections.Generic;

[System.Serializable]
public class UpgradeVo
{
    public int id;  //id 1黑曜神铸 2 七彩神铸
    public int icon;
    public int equip_id;//消耗材料
    public GoodsNum[] material;
}

[System.Serializable]
public class AdvanceVo
{
    public int id;
    public int color;  // 色级id equip_id=10 
    public GoodsNum[] material;
    public int icon;
    public int new_equip_id; //升阶分支id  艾尔萨隆神铸 equip_id=15
}

[System.Serializable]
public class StrengthenVo
{
    public int equip_subtype;
    public int level;
    public int coin;
    public int rate;
    public GoodsProperty[] attr_rate;
    public GoodsProperty[] extra_attr;
    public GoodsNum[] material;
    public int extra_rate; 		// 额外强化概率
}

[System.Serializable]
public class StoneVo
{
    public int equip_sub_type;	// 可镶嵌装备的子类型 equip_subtype
    public int stone_type;		// 宝石类型
    public int stone_id;	//宝石id
}

[System.Serializable]
public class WordVo
{
    public int goods_id; 		
    public int word_id;  		
    public int equip_subtype;		// 可镶嵌装备的子类型 equip_subtype
    public int suit_id;
    public GoodsProperty[] attr;
}

[System.Serializable]
public class SuitVo
{
    public int suit_id;
    public string suit_name;
    public int num;
    public GoodsProperty[] attr;
    public string desc;
}

[System.Serializable]
public class MergeStoneVo
{
    public int stone_id;
    public int next_stone;
    public int gold;
    public GoodsNum[] material;
}

[System.Serializable]
public class HuStoneVo
{
    public int stone_id;
    public int rate;
    public int num;
    public int new_id;
    public string content;
}

[System.Serializable]
public class GoodsNum
{
    /// <summary>
    /// One id/count pair; each material list in these tables is an array of these.
    /// </summary>
    public int id;
    public int num;
}

[System.Serializable]
public class FashionVo
{
    public int fashion_id;
    public int item;        // 装备类型
    public int new_id;		//内观装备类型
    public int career;		
    public int step;		// 阶
    public int type;		//时装类型
    public GoodsNum[] advance_material; // 升阶材料 
    public GoodsNum[] active_material;  // 激活材料
    /// <summary>
    /// 是否是自己的职业
    /// </summary>
    /// <param name="pCareer"></param>
    /// <returns></returns>
    public bool isCareer(int pCareer)
    {
        // career is a bitmask in which bit pCareer-1 marks career pCareer. With career 5 (binary
        // 101), careers 1 and 3 give true, and career 2 gives 5 & 2 = 0, so false. For pCareer 0
        // the shift count -1 is masked to 31, so only the sign bit is tested and the result is
        // never greater than zero.
        return (career & (1 << (pCareer - 1))) > 0;
    }
}

[System.Serializable]
public class StoneWashVo
{
    public int goods_id;
    public int proId;
    public int min_attr;
    public int max_attr;
    public int color;
}

[System.Serializable]
public class HuStoneResolveVo
{
    public int stoneId;
    public GoodsNum[] material;
    public GoodsNum[] material2;
}

// --- 表格数据 ---

[System.Serializable]
public class EquipLoader
{
    public UpgradeVo[] upgrade;
    public AdvanceVo[] advance;
    public StrengthenVo[] strengthen;
    public StoneVo[] stone;
    public MergeStoneVo[] MergeStone;
    public WordVo[] word;
    public SuitVo[] suit;
    public HuStoneVo[] huStone;
    public FashionVo[] fashion;
	public StoneWashVo[] stonewash;
	public HuStoneResolveVo[] stoneResolve;

	/// <summary>
	/// Null until process() runs; each call to process() replaces it with a new map.
	/// </summary>
	private Dictionary<int, FashionVo> fashionVoDic;
    public void process()
    {
		fashionVoDic = new Dictionary<int, FashionVo>();

        int length = fashion.Length;
        for (int i = 0; i < length; i++)
        {
            FashionVo vo = fashion[i];
			// A repeated fashion_id keeps the first row and drops the later ones without any
			// message.
			if (!fashionVoDic.ContainsKey(vo.fashion_id)) 
			{
				fashionVoDic.Add(vo.fashion_id, vo);
			}
        }
    }

    /// <summary>
    /// Keyed by fashion_id. Returns null for an unknown id.
    /// </summary>
    public FashionVo GetFashionVo(int fashionId)
	{
		FashionVo fashionVo;
		if (fashionVoDic.TryGetValue(fashionId, out fashionVo)) 
		{
			return fashionVo;
		}
		return null;
    }
}
