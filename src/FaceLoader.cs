/*
 * process() maps each face name to the entries of its comma-separated movie string, dropping empty
 * entries, so "a,,b," yields a and b. Rows with a null or empty movie are skipped, and a repeated
 * name throws. face is cleared afterwards, so process() runs only once. getFace returns null for
 * an unknown name.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 表情加载器。
/// </summary>
[System.Serializable]
public class FaceLoader {
    public FaceVo[] face;
    private Dictionary<string, List<string>> configDic = new Dictionary<string, List<string>>();
    public void process()
    {
        foreach (FaceVo vo in face)
        {
            if (!string.IsNullOrEmpty(vo.movie))
            { 
                configDic.Add(vo.name,new List<string>(vo.movie.Split(new string[] { "," },System.StringSplitOptions.RemoveEmptyEntries)));
            }
        }
        face = null;
    }

    public List<string> getFace(string name)
    {
        if (configDic.ContainsKey(name))
        {
            return configDic[name];
        }
        return null;
    }
}

[System.Serializable]
public class FaceVo {
    public string name;
    public string movie;
}
