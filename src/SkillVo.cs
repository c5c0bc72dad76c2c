/*
 * Serializable skill definition with combo links, ranges, level data and partner settings. Levels
 * are 1-based: getCD and getLevelVo read levelList[level - 1] and return 0 or null outside
 * 1..Count. Suit extra chances come from a dictionary that createSuitExtraDic must build before
 * getSuitExtraChance can return anything but -1.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PartnerTalent {
    public int id;
    public byte level;
}

[Serializable]
public class SkillVo : SkillVoInterface {
	public int id;

    public bool isBasicSkill;

    //-------------------客户端自己的参数------------------------------
    public string name;
    public int icon;
    public SkillType skillType;
    public int[] actionModel = new int[0];//动作状态
    public int upgradeModel;//不走技能系统

    //------------技能指引界面显示
    public int guideModel;

    public int[] buffModel = new int[0];//技能流程对应的buff

    public float comboTime;//连击时间（目前客户端无效 服务器配置）

    public float breakTime;//破此技能肯定是会中断掉的

    public float buffDelay;//buff命中延迟

    public float breakDis;//打断距离

    protected Dictionary<int, int> suitExtraDic;

    public SuitCondition[] suitCondition = new SuitCondition[0];
    public SuitCondition[] suitExtraChance = new SuitCondition[0];

	public AttackGroupType groupType;
	
	//用于支撑该技能的伤害值
	public int damageId;// 用于支撑该技能的伤害值

    public int startSkillId;//起始连招技能

    public int preSkillId = 0;//向前关联的某个技能
	
	public int nextSkillId;//链接下个技能
	
	public int careerLimit;//职业限制

    public List<SkillLevelVo> levelList;

    public float range;//攻击技能范围

    public float moveSkillRange; //移动接触目标范围

    public float searchRange;//搜索目标范围

    public int partnerId;//使用此技能的伙伴

    public int partnerAngle;//伙伴锁定敌人的聚焦角度

    public int[] partnerEffect;

    public bool isOnceHurt; //只对第一个碰撞到的人进行伤害

    public bool parallelExecute;//是否允许并发

	public int ignoreBoss;  //1.不切换Boss的第一个技能连击，按了 就表示跳过其他的普通攻击连击。  0. 1都允许
    
	public bool stopCamera = false;

    public int breakType;//轻 重 vip等 

    public bool canBeSlow = true; //是否受弱化影响
    #region SkillVO
    public int VoId {
        get { return id; }
    }
    #endregion
    
    //获取此技能的额外突变配置
    public int getSuitExtraChance(int id) {
        if (suitExtraDic == null) {
            return -1;
        }

        // Returns -1 both before the dictionary exists and for an unknown id, so a stored value is
        // the only other result.
        int result = 0;
        if (suitExtraDic.TryGetValue(id, out result)) {
            return result;
        }

        return -1;
    }

    public void createSuitExtraDic() {
        // Builds once, so later calls keep the first dictionary even if suitExtraChance changes,
        // and an empty array leaves it null. Keys pass through Convert.ToInt32, and a repeated
        // converted key makes Add throw.
        if (suitExtraDic == null && suitExtraChance.Length > 0) { 
            suitExtraDic = new Dictionary<int, int>();

            for (int i = 0; i < suitExtraChance.Length; ++i) {
                suitExtraDic.Add(Convert.ToInt32(suitExtraChance[i].key), suitExtraChance[i].value);
            }
        }
    }

    /// <summary>
    /// Static, so switching it changes attackRange for every SkillVo at once.
    /// </summary>
    public static bool noLookTarget = false;

    //获取该技能的作用范围
    public float attackRange {
        get {
            // With range 3, moveSkillRange 6 and noLookTarget true this returns 6; setting
            // attackRange to 4 writes range only, so the getter still returns 6 until noLookTarget
            // is false.
            if (noLookTarget && moveSkillRange > 0) {
                return moveSkillRange;
            }

            return range;
        }
        set { range = value; }
    }

    public bool isPartnerSkill {
        get { return partnerId > 0; }
    }

    public int getCD(int level) {
        if (levelList == null) {
            return 0;
        }

        // Level 2 reads levelList[1]; level 0 or Count + 1 returns 0.
        if (level <= 0 || level > levelList.Count) {
            return 0;
        }

        return levelList[level - 1].cd;
    }

    //这里有更正表现ID的 index 从0开始
    public int getAction(int index) {
        // index is 0-based; any index at or past the end yields 0.
        if (actionModel.Length <= index) {
            return 0;
        }

        return actionModel[index];
    }

    public SkillLevelVo getLevelVo(int level) {
        if (levelList == null) {
            return null;
        }
        
        if (level > 0 && level < levelList.Count + 1) {
            return levelList[level - 1];
        }

        return null;
    }
}
