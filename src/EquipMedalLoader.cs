/*
 * Holds three medal tables, for strength, stone and step, as plain arrays. Each row carries a
 * level and a GoodsProperty attribute list, and nothing here indexes or checks them.
 */
using UnityEngine;

[System.Serializable]
public class EquipMedalStrengthConfig
{
    public int level;
	public int strength;
	public GoodsProperty[] attrList;
}

[System.Serializable]
public class EquipMedalStoneConfig
{
	public int level;
	public int stoneNum;
	public int stoneLv;
	public int weaponLight;
	public GoodsProperty[] attrList;
}

[System.Serializable]
public class EquipMedalStepConfig
{
	public int level;
	public int color;
	public int bodyLight;
	public GoodsProperty[] attrList;
}


[System.Serializable]
public class EquipMedalLoader
{
	public EquipMedalStrengthConfig[] strengthConfig;
	public EquipMedalStoneConfig[] stoneConfig;
	public EquipMedalStepConfig[] stepConfig;
}
