/*
 * Serializable partner tables gathered in PartnerLoader. They cover base partner rows, phase rows
 * with shown skills, cell rows, star bonus rows, talent level rows and activation property rows.
 * skillList and metalList sit beside the string fields skill and metal, and no code in these types
 * converts one into the other. None of the types has logic.
 */
using System.Collections.Generic;



[System.Serializable]
public class ConfigPartnerVo
{
    public int type;
    public string name;
    public string desc;
    public int resource;
    public string skill;
    public string piece;
    public string dungeons;
    public string typeStr;
    public int max_star;
    public int grade;
    public List<int> skillList;
}

[System.Serializable]
public class ConfigPartnerShowSkillVo
{
    public int id;
    public int lev;
    public int openLev;
    public string icon;
}

[System.Serializable]
public class ConfigPartnerPhaseVo
{
    public int type;
    public int step;
    public string metal;
    public int color;
    public int colorAdd;
    public string colorStr;
    public List<int> metalList;
    /// <summary>
    /// The skills shown for this phase, each with its own lev and openLev.
    /// </summary>
    public ConfigPartnerShowSkillVo[] showSkill;
}

[System.Serializable]
public class CellVo
{
    public int partner_id;
    public int step;
    public int lv;
    public int num;
}

[System.Serializable]
public class PartnerAllStarConfig
{
    public int star;
    public float add;
}

[System.Serializable]
public class PartnerTalentUpLevelConfig
{
    public int id;
    public int lev;
    public int needNumber;
    public int dissNumber;
    public int rank;
    public string name;
    public int color;
    /// <summary>
    /// The GoodsProperty rows attached to this talent id and lev.
    /// </summary>
    public GoodsProperty[] pro;
    public int alert;
}

[System.Serializable]
public class PartnerActivateProConfig
{
    public int id;
    /// <summary>
    /// The GoodsProperty rows attached to this activation id.
    /// </summary>
    public GoodsProperty[] pro;
}

[System.Serializable]
public class PartnerLoader
{
    public ConfigPartnerVo[] partner;
    public ConfigPartnerPhaseVo[] phase;
    public CellVo[] cell;

    public PartnerAllStarConfig[] allStarConfig;

    public PartnerTalentUpLevelConfig[] talentUpLevel;

    public PartnerActivateProConfig[] activatePro;
}
