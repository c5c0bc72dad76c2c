/*
 * Serializable damage record for a skill level: HP change and effect lists for self and target,
 * buff ids and triggered skills. DamageContent is a struct, so its array elements are stored
 * inline.
 */
using System;

[Serializable]
public class SkillDamageVo {
    public int id;
    public int level;

	public DamageContent hpchange_self;
	public DamageContent hpchange_target;

	public int[] buffModel;
    public int endure;
    public bool isHpOnly;
    public DamageContent[] effectList_self;
    public DamageContent[] effectList_target;
    public bool canBreakSkill;
    public int[] triggerSkill;
}

[Serializable]
public struct DamageContent {
    public int chance;
    public string key;
    public float percent;
    public int value;
}
