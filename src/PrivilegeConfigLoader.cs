/*
 * Indexes privilege rows by level in process(), so that getPrivilege can return a level's left and
 * right strings.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PrivilegeConfigLoader
{
    public PrivilegeVo[] privilege;
    private Dictionary<int, PrivilegeVo> privilegeDic = new Dictionary<int, PrivilegeVo>();
    public void process()
    {
        // Dictionary.Add throws on a repeated level, and a null privilege array throws.
        foreach (PrivilegeVo vo in privilege)
        {
            privilegeDic.Add(vo.level, vo);
        }
    }
    public PrivilegeVo getPrivilege(int level)
    {
        // Returns null for an unknown level, including before process() has run.
        if (privilegeDic.ContainsKey(level))
        {
            return privilegeDic[level];
        }
        return null;
    }
}

[Serializable]
public class PrivilegeVo
{
    public int level;
    public string left;
    public string right;
}
