/*
 * Holds the horse tables, and process() indexes four of them: upgrade rows by Goods_id, positions
 * by ResId, pets by Id and tastes by HorseId. On a repeated key the first row is kept. Each Get
 * method reads one map and returns null on a miss. The maps are null until process() runs, so no
 * getter may be called before it.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class HorseLoader
{
	/// <summary>
	/// Horse, FashionHorse, Star, StarLine and HorseCombine stay arrays only; no lookup is built
	/// for them.
	/// </summary>
	public HorseItem[] Horse;
	public FashionHorseItem[] FashionHorse;
	public HorseStar[] Star;    //坐骑星格
	public HorseStarLine[] StarLine;
	public HorseUpLevelVo[] HorseUpLevel;  //坐骑升级表
	public HorseCombineVo[] HorseCombine;	//坐骑基因配置表

	public HorsePositionVo[] HorsePosition;
	public HorsePetVo[] Pet;
	public HorseTasteVo[] Taste;

	/// <summary>
	/// These four maps are created anew on every process() call.
	/// </summary>
	private Dictionary<int, HorsePetVo> PetDic ;
	private Dictionary<int, HorsePositionVo> HorsePositionDic ;
	private Dictionary<int, HorseUpLevelVo> HorseUpLevelVoDic;
	private Dictionary<int, HorseTasteVo> TasteDic;

	public void process()
	{
		HorseUpLevelVoDic = new Dictionary<int, HorseUpLevelVo>();
		int length = HorseUpLevel.Length;
		for (int i = 0; i<length; i++)
		{
			HorseUpLevelVo vo = HorseUpLevel[i];
			if (!HorseUpLevelVoDic.ContainsKey(vo.Goods_id))
			{
				HorseUpLevelVoDic.Add(vo.Goods_id, vo);
			}
		}

		HorsePositionDic = new Dictionary<int, HorsePositionVo>();
		length = HorsePosition.Length;
		for (int i = 0; i<length; i++)
		{
			HorsePositionVo vo = HorsePosition[i];
			if (!HorsePositionDic.ContainsKey(vo.ResId))
			{
				HorsePositionDic.Add(vo.ResId, vo);
			}
		}
		
		PetDic = new Dictionary<int, HorsePetVo>();
		length = Pet.Length;
		for (int i = 0; i<length; i++)
		{
			HorsePetVo vo = Pet[i];
			if (!PetDic.ContainsKey(vo.Id))
			{
				PetDic.Add(vo.Id, vo);
			}
		}
		
		TasteDic = new Dictionary<int, HorseTasteVo>();
		length = Taste.Length;
		for (int i = 0; i<length; i++)
		{
			HorseTasteVo vo = Taste[i];
			// Keyed by HorseId, so each horse keeps at most one taste row.
			if (!TasteDic.ContainsKey(vo.HorseId))
			{
				TasteDic.Add(vo.HorseId, vo);
			}
		}
	}

	public HorseTasteVo GetHorseTasteVo(int horseId)
	{
		HorseTasteVo vo;
		if (TasteDic.TryGetValue(horseId, out vo))
		{
			return vo;
		}
		return null;
	}

	public HorsePetVo GetHorsePetVo(int petId)
	{
		HorsePetVo vo;
		if (PetDic.TryGetValue(petId, out vo))
		{
			return vo;
		}
		return null;
	}
	
	
	/// <summary>
	/// Keyed by the int ResId.
	/// </summary>
	public HorsePositionVo GetHorsePositionVo(int resId)
	{
		HorsePositionVo vo;
		if (HorsePositionDic.TryGetValue(resId, out vo))
		{
			return vo;
		}
		return null;
	}

	public HorseUpLevelVo GetHorseUpLevelVo(int goodsId)
	{
		HorseUpLevelVo vo;
		if (HorseUpLevelVoDic.TryGetValue(goodsId,out vo))
		{
			return vo;
		}
		return null;
	}
}
