/*
 * Serializable icon row with lvlimit, taskid, a goods list and a coin amount.
 */
using UnityEngine;
[System.Serializable]
public class OpenIconVo{
	
	public int index;
	public int lvlimit;
	public string content;
	public string iconName;
	public int viewName;
	public int taskid;
	public GoodsNum[] goods;
	public int coin;
	
}
