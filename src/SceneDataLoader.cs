/*
 * Serializable layout of one scene: NPCs, monsters, items and exits with position, rotation and
 * scale, the player spawn, check point data, rush centers and group spots. RushCenter and
 * GroupInfo keep a Vector3 as three floats and rebuild it through their vector3 property. Type
 * derives a number from ID.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneDataLoader
{
    public int ID;
    public string name;
    public string SceneResName;
    public NPCInfo[] NPC;
    public MonsterInfo[] Monster;
    public SceneItemInfo[] SceneItem;
    public ExitInfo[] Exit;
	public int[] CheckPointRush;	
    public PlayerBornInfo EnterInfo;
    public int CheckPoints;
    public RushCenter[] rushCenters;
    public GroupInfo[] groupInfos;
    public int groups;
    public int Type
    {
        get
        {
            // ID / 1000 with a floor of 1: ID 3025 gives 3, and ID 500 gives 0, which is raised to
            // 1.
            return Mathf.Max(1, ID / 1000);
        }
    }
    public SectionInfo[] SectionList;
}

[Serializable]
public class RushCenter
{
	public float x;
	public float y;
	public float z;
	
	/// <summary>
	/// The parameterless constructor lets an instance be created before x, y and z are filled.
	/// </summary>
	public RushCenter(){
		
	}
	
	public RushCenter(Vector3 v){
		x = v.x;
		y = v.y;
		z = v.z;
	}
	
	/// <summary>
	/// Builds a new Vector3 on each read, so changing the result leaves x, y and z untouched.
	/// </summary>
	public Vector3 vector3{
		get{
			return new Vector3(x,y,z);
		}
	}
}

[Serializable]
public class GroupInfo
{
	public float x;
	public float y;
	public float z;
	public int typeId;
	
	public GroupInfo(){
		
	}
	
	/// <summary>
	/// Copies the vector's components and stores monId as typeId.
	/// </summary>
	public GroupInfo(Vector3 v,int monId){
		x = v.x;
		y = v.y;
		z = v.z;
		typeId = monId;
	}
	
	public Vector3 vector3{
		get{
			return new Vector3(x,y,z);
		}
	}
}

[Serializable]
public class ConfigPatrolPoint
{
    public float PosX;
    public float PosY;
    public float PosZ;
    public int idleTime;
    /// <summary>
    /// Starts at 1 unless the loaded data sets it.
    /// </summary>
    public int section=1;
}

[Serializable]
public class MonsterInfo
{
    public int ID;
    public string Name;
    public float PosX;
    public float PosY;
    public float PosZ;
	public float RotX;
    public float RotY;
	public float RotZ;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
    /// <summary>
    /// Starts at 1 unless the loaded data sets it.
    /// </summary>
    public int CheckPoint=1;
    public int GroupId;
	public float bornDelay;
    /// <summary>
    /// Starts as an empty array rather than null.
    /// </summary>
    public ConfigPatrolPoint[] patrolPoints = new ConfigPatrolPoint[0];
}

[Serializable]
public class NPCInfo
{
    public int ID;
    public string Name;
    public float PosX;
    public float PosY;
    public float PosZ;
    public float RotX;
    public float RotY;
    public float RotZ;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
    /// <summary>
    /// Starts as an empty array rather than null.
    /// </summary>
    public ConfigPatrolPoint[] patrolPoints = new ConfigPatrolPoint[0];
}

[Serializable]
public class PlayerBornInfo
{
    public float PosX;
    public float PosY;
    public float PosZ;
    public float RotX;
    public float RotY;
    public float RotZ;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
}

[Serializable]
public class SceneItemInfo
{
    public int ID;
    public string Name;
    public float PosX;
    public float PosY;
    public float PosZ;
    public float RotX;
    public float RotY;
    public float RotZ;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
}

[Serializable]
public class ExitInfo
{
	public int ID;
	public string name;
	public float PosX;
	public float PosY;
	public float PosZ;
	public float RotX;
	public float RotY;
	public float RotZ;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
}

[Serializable]
public class SectionInfo
{
	public int type;
	public int killNum;
	public int lauageId;
}
