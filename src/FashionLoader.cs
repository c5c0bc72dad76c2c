/*
 * GetFashionVo scans fashionBox in order and returns the first row whose goods_id and career both
 * equal the arguments, or null. career is compared exactly here, not as a bitmask.
 */
using UnityEngine;

[System.Serializable]
public class FashionLoader
{
	public FashionGoodsVo[] fashionBox;

	public FashionGoodsVo GetFashionVo(int goodsId, int career)
	{
		for (int i = 0; i < fashionBox.Length; i++)
		{
			FashionGoodsVo vo = fashionBox[i];
			if (vo.goods_id == goodsId && vo.career == career)
			{
				return vo;
			}
		}
		return null;
	}
}

[System.Serializable]
public class FashionGoodsVo
{
	public int goods_id;
	public int career;
	public int[] fashion_list;
}
