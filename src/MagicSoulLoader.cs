/// <summary>
/// Serializable magic soul configuration tables: base rows, unlock rows that list prerequisite soul
/// ids, and per-level rows with stat values and per-career skill descriptions. These types hold
/// data only, with no lookup or validation. Callers do any indexing by soulID or soulLv themselves.
/// </summary>
[System.Serializable]
public class MagicSoulLoader {
    public MagicSoulLoader_BaseConfig[] baseConfig;
    public MagicSoulLoader_UnLockConfig[] unLockConfig;
    public MagicSoulLoader_UpLevConfig[] upLevConfig;
}

[System.Serializable]
public class MagicSoulLoader_BaseConfig {
    public int cdMax;
    public int cdGold;
    public int magicGoodsID;
    public int otherGoodsID;
}

[System.Serializable]
public class MagicSoulLoader_UnLockConfigPrevSoulIDs {
    public int[] args;
}

[System.Serializable]
public class MagicSoulLoader_UnLockConfig {
    public int soulID;
    public string Name;
    public int riskLv;
    public int maxLv;
    /// <summary>
    /// Each element wraps its own args int array, so prerequisites are nested arrays rather than a
    /// flat list of ids.
    /// </summary>
    public MagicSoulLoader_UnLockConfigPrevSoulIDs[] prevSoulIDs;
}

[System.Serializable]
public class MagicSoulLoader_SkillDesc {
	public int career;
    public int skillId;
    public string desc;
}

[System.Serializable]
public class MagicSoulLoader_UpLevConfig {
    public int soulID;
    public int soulLv;
    public int riskLv;
    public int magicNum;
    public int goodsNum;
    public int goodsId;
    public int cdTime;
    public int hp;
    public int att;
    public int def;
    public int hit;
    public int dodge;
    public int crit;
    public int critDef;
    public float hurtAdd;
    public float hurtDel;
    public int skillID;
    /// <summary>
    /// Description rows for this level, each tagged with a career and a skillId.
    /// </summary>
    public MagicSoulLoader_SkillDesc[] skillDesc;
}
