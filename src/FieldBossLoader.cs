/*
 * Holds field boss rows, each tying a monster id and scene id to award items with id, count and
 * bind values.
 */
using UnityEngine;

[System.Serializable]
public class FieldBossLoader
{
	public FieldBossConfig[] boss;
}

[System.Serializable]
public class FieldBossConfig
{
	public int monsterId;
	public int sceneId;
	public string name;
	public FieldBossConfigGood[] award_items;
}

[System.Serializable]
public class FieldBossConfigGood
{
	public int goodid;
	public int num;
	public int bind;
}
