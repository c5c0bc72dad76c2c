/*
 * process() builds two lookups: goods rows by id, and goods subtypes by a 64-bit key that packs
 * type and subtype together. A repeated id or type/subtype pair is logged as an error and the
 * first row is kept. Both maps stay null until process() runs, so the getters must not be called
 * before it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GoodsProperty
{
    /// <summary>
    /// id/value pair used for the attribute lists across these tables.
    /// </summary>
    public int id;
    public int value;
}

[System.Serializable]
public class GoodsTypes
{
	public int type;
	public int subtype;
	public string name;
}

[System.Serializable]
public class GoodsBasicLoader
{
	private Dictionary<int,GoodsBasic> goodsBasicDic;
	private Dictionary<UInt64,GoodsTypes> goodsTypeDic;

	public GoodsBasic[] goods;
	public GoodsTypes[] goodsSubType;

	public void process()
	{
		goodsBasicDic = new Dictionary<int, GoodsBasic>();
		int length = goods.Length;
		for(int i = 0; i < length; i++)
		{
			GoodsBasic vo = goods[i];
			if(!goodsBasicDic.ContainsKey(vo.id))
			{
				goodsBasicDic.Add(vo.id, vo);
			}
			else
			{
				Debuger.LogError("goodsBasic.id重复：" + vo.id);
			}
		}

		goodsTypeDic = new Dictionary<ulong, GoodsTypes>();
		length = goodsSubType.Length;
		for(int i = 0; i < length; i++)
		{
			// type fills the high 32 bits and subtype the low 32, so type 3 with subtype 7 gives
			// 0x0000000300000007. The uint cast stops a negative subtype from sign-extending into
			// the type half: subtype -1 sets only the low 32 bits.
			UInt64 key = ((UInt64)goodsSubType[i].type << 32) |
				(uint)goodsSubType[i].subtype;
			if(goodsTypeDic.ContainsKey(key))
			{
				Debuger.LogError("goodsSubType重复:" + goodsSubType[i].type + "," + goodsSubType[i].subtype);
			}
			else
			{
				goodsTypeDic.Add(key, goodsSubType[i]);
			}
		}
	}

	public GoodsBasic GetGoodsBasic(int goodsId)
	{
		GoodsBasic goodsVo;
		if(goodsBasicDic.TryGetValue(goodsId, out goodsVo))
		{
			return goodsVo;
		}
		return null;
	}

	public GoodsTypes GetGoodsType(int typeId, int subTypeId)
	{
		GoodsTypes goodsType;
		// Must pack exactly as process() does, or lookups miss.
		UInt64 key = ((UInt64)typeId << 32) | (uint)subTypeId;
		if (goodsTypeDic.TryGetValue(key, out goodsType))
		{
			return goodsType;
		}
		return null;
	}
}
