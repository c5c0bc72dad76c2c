/*
 * Serializable set of skill tables. process() links each MainModel skill to its upgrade rows.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class SkillLoader
{
    public SkillVo[] MainModel;
    public SkillLevelVo[] UpgradeModel;
    public SkillActionVo[] ActionModel;
    public SkillCollisionVo[] CollisionModel;
    public SkillCollisionBox[] CollisionBox;
    public SkillDamageVo[] DamageModel;
    public EffectConfig[] EffectModel;
    public SkillBuffVo[] BuffModel;
    public SkillCollisionEffect[] CollisionEffect;
	public SkillBaseValue[] BaseValue;
	/// <summary>
	/// Gives each skill of MainModel its UpgradeModel rows (same id) as levelList, ascending by level.
	/// </summary>
	public void process()
    {
		// Only its SortLevelObj comparison is used.
		DataSkillLoader sorter = new DataSkillLoader();
		for (int i = 0; i < MainModel.Length; i++)
		{
			SkillVo skill = MainModel[i];
			// Replaces any earlier list, so running process() twice doesn't duplicate rows.
			skill.levelList = new List<SkillLevelVo>();
			// Scans the whole upgrade table for each skill: 50 skills and 400 rows cost 20000 id
			// checks.
			for (int j = 0; j < UpgradeModel.Length; j++)
			{
				if (UpgradeModel[j].id == skill.id)
				{
					skill.levelList.Add(UpgradeModel[j]);
				}
			}
			skill.levelList.Sort(sorter.SortLevelObj);
		}
    }
}
