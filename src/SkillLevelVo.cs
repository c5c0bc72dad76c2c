/*
 * Per-level skill costs and cooldown; SkillVo reads these by level minus one.
 */
using System;

[Serializable]
public class SkillLevelVo {
    public int id;
    public int level;
    public int learnLevel;
    public int gold;
    public int chance;
    public string desc;
    public int cd;
    public int mp;
}
