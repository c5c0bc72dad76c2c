using System;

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
	public void process()
    {
    }
}
