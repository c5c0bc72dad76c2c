/// <summary>
/// Serializable row types for the tables that MarrySystemLoader gathers into arrays. MarryDengJiVo
/// nests per-career fashion entries through MarryFashionVo. The other types are flat rows of ints
/// and strings with no logic.
/// </summary>
[System.Serializable]
public class MarryDengJiVo
{
    public int type;
	public int coin;
	public int gold;
	/// <summary>
	/// Despite the name, this holds MarryFashionVo objects, each a career and an id, not plain
	/// ints.
	/// </summary>
	public MarryFashionVo[] fashionId;
	public int ringId;
	public int focus;
	public string fashionName;
}
[System.Serializable]
public class MarryFashionVo
{
	public int career;
	public int id;
}

[System.Serializable]
public class MarrySkillVo
{
	public int skillId;
	public string skillName;
	public int pos;
	public int cdTime;
	public int user;
	public int gold;
	public int coin;
	public int State;
	public int instruction;
	public string icon;
	public string marryPrefs;
	public int isNeed;	
}
[System.Serializable]
public class BreakMarryVo
{
	public int type;
	public int coin;
	public int gold;
	public int clear_intimacy;
	public int cost_intimacy;
}
[System.Serializable]
public class MarryRingVo
{
	public int oldId;
	public int love;
	public int newId;
	public int heart;
}
[System.Serializable]
public class MarryRedBagVo
{
	public int redId;
	public int moneyType;
	public int sumNum;
	public int num;
	public string word;
}
