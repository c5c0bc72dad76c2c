/*
 * Serializable extra settings per scene id: pk mode, dungeon type, minimum level, convey points,
 * forbidden rules, relive types and buffs, string-typed requirements, and a sound. There is no
 * logic.
 */
using System;
using UnityEngine;
[Serializable]
public class SceneExtraDataLoader
{
	public SceneExtraData[] scene_extra;
}
[Serializable]
public class SceneExtraData{
	public int id;
	public string name;
	/// <summary>
	/// Starts as an empty string rather than null.
	/// </summary>
	public string pkMode=string.Empty;
	public int dunType;
	public int minlev;
	public SceneConveyConfig[] conveys;
	public ForbiddenConfig[] forbidden;	
	public ReliveTypeVo[] relive_type;
	public SceneRequirement[] requirement;
	public ReliveBuffVo[] relive_buff;
	public int CountDown;
	public bool isHideRelive;
	public string sound;
}

[Serializable]
public class ReliveBuffVo
{
	public int id;
	public int level;
}

[Serializable]
public class SceneRequirement{
	/// <summary>
	/// Both type and value are strings; any conversion is up to the reader.
	/// </summary>
	public string type;
	public string value;
}

[Serializable]
public class ForbiddenConfig{
	public string type;
	public int value;
}

[Serializable]
public class SceneConveyConfig
{
	public int destScene;
	public float oriX;
	public float oriY;
	public bool toBorn;
	public float destX;
	public float destY;
}
