/*
 * Holds two plain tables: per-scene arrays of linked scene ids, and exit entries that pair a scene
 * id with a name.
 */
using UnityEngine;

/// <summary>
/// 场景连接数据
/// </summary>
[System.Serializable]
public class ExitInfoVo
{
    public int sceneId;
    public string name;
}

[System.Serializable]
public class SceneLinkInfo
{
    public int sceneId;
    public int[] link;
}

[System.Serializable]
public class ExitLoader
{
    public SceneLinkInfo[] scene;
    public ExitInfoVo[] exit;
}
