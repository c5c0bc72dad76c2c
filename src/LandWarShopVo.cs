/*
 * Serializable shop goods row: id, name, type, cd, need_score and content.
 */
using UnityEngine;

[System.Serializable]
public class LandWarShopVo{
	


	public int goods_id;
	
	public string goods_name;
	
	public int goods_type;
	
	public int cd;
	
	public int need_score;
	
	public string content;

	
}
