/*
 * Serializable story scripts. Each root, tagged with an id and a scene, holds ordered steps, and
 * each step has a lastTime and action nodes. An action node has a type and an args string plus
 * optional monster, photo, talk and NPC talk lists.
 */
using System;

[Serializable]
public class StoryRootNodeVo
{
    public int id;
    public int scene;
    public StoryXMLNode[] step;
}

[Serializable]
public class StoryXMLNode
{
    public float lastTime;
    public StoryActionNode[] node;
}

[Serializable]
public class TalkVo
{
    /// <summary>
    /// Starts at 0 unless the loaded data sets it.
    /// </summary>
    public float lastTime = 0.0f;
    public string player;
    public string action;
    public string content;
	public string sound;
}

[Serializable]
public class PhotoVo
{
    public float lastTime = 0.0f;
    public string name;
    public string position;
	public string size;
	/// <summary>
	/// Starts at 0 unless the loaded data sets it.
	/// </summary>
	public float waitTime = 0;
}

[Serializable]
public class NpcTalkVo
{
    public float lastTime = 0.0f;
    public string type;
    public string action;
    public string content;
    public int ID;
}

[Serializable]
public class StoryActionNode
{
    public string type;
    public string args;
    public StoryMonster[] Monster;
    public PhotoVo[] Photo;
    public TalkVo[] Talk;
    public NpcTalkVo[] NpcTalk;
}

[Serializable]
public class StoryMonster
{
    public int ID;
    public string type;
    public string player;
    public float PosX;
    public float PosY;
    public float PosZ;
    public float RotY;
    public int ShowUp;
}
