/*
 * Serializable buff configuration: SkillBuffVo lists BuffContent effects, each tagged with a
 * BuffState and carrying value, percent, count and a debuff flag, plus BuffSkill id and level
 * pairs. These classes hold data only.
 */
using System;

[Serializable]
public class BuffContent {
    public string key;
    public BuffState state;
    public int value;
    public float percent;
    public int count;//统计次数
    public bool isDeBuff;
}

[Serializable]
public class SkillBuffVo {
    public int id;
    public int level;
    public UseTarget target;
    public string name;
    public float chance;

    public BuffContent[] contentList;
    public float lastTime;
    public int diejiaMax;//叠加最大层数
    public int[] effectList;
    public int[] disposeEffect;
    public int[] monsterFlag;//怪物标记列表
    public BuffSkill[] buffSkill;
    public int clear;  //结束buff去掉第几层
}

[Serializable]
public class BuffSkill {
    public int id;
    public int lev;
}
