/*
 * Holds fusion recipes, each naming a target goods id with its type, subtype and level, plus the
 * FusionMaterial id/count pairs it consumes.
 */
using UnityEngine;

[System.Serializable]
public class FusionLoader {
	public FusionVo[] fusion;
}

[System.Serializable]
public class FusionVo
{
    public int target_goods;
    public int type;
    public string typeName;
    public int subType;
    public int level;
	/// <summary>
	/// 消耗道具数量 1,8(数量)
	/// </summary>
	public FusionMaterial[] material; 
}

[System.Serializable]
public class FusionMaterial
{
	public int id;
	public int num;
}
