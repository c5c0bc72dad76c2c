using System;
using UnityEngine;

/// <summary>A dungeon reward row; ScriptObject2Lua keys it level*10+star.</summary>
[Serializable]
public class TaskDungeonRewardConfig
{
    public int level;
    public int star;
}

/// <summary>An (id, delay) pair of a skill's timeline, as SkillTimeChecker steps through them.</summary>
[Serializable]
public class SkillTwoInt
{
    public int id;
    public float delayTime;
}

/// <summary>A skill table row, looked up by its id.</summary>
public interface SkillVoInterface
{
    int VoId { get; }
}

/// <summary>A suit key and its value, as SkillVo reads its suit conditions.</summary>
[Serializable]
public class SuitCondition
{
    public string key;
    public int value;
}

/// <summary>One state node of an AI table (born, idle, fight, dead).</summary>
[Serializable]
public class AIXMLNode
{
}

/// <summary>One line of a task dialog.</summary>
[Serializable]
public class TaskDialogItemConfig
{
}

public enum SkillType
{
    None = 0,
}

public enum StopWithActionType
{
    None = 0,
}

public enum FlyEffectType
{
    None = 0,
}

public enum HitMoveDirType
{
    None = 0,
}

public enum SkillEffectType
{
    None = 0,
}

public enum SkillCollisionType
{
    None = 0,
}

/// <summary>Bit positions of a path-grid cell's flags.</summary>
public enum TERRAIN_CELL_TYPE
{
    OBSTRUCTED = 0,
    SAFE_AREA = 1,
}

public enum PATH_HEIGHT_MODE
{
    NONE = 0,
    CELL_HEIGHT = 1,
}
