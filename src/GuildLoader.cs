/*
 * Holds the guild tables as plain arrays: skills, achievement tasks, research tasks, daily
 * progress rewards by guild level, collect rewards, and the house and research building levels.
 * Nothing here indexes or checks the rows.
 */
using UnityEngine;

/// <summary>
/// 公会技能
/// </summary>
[System.Serializable]
public class GuildSkillVo
{
	public int id;
	public int lev;
	public string effect;
	public string name;
	public string desc;
	public string res;
}

/// <summary>
/// 公会成就
/// </summary>
[System.Serializable]
public class GuildTaskAward
{
	public int c;   
	public int g;   
	public int n; 
}

[System.Serializable]
public class GuildTaskVo
{
	public int task_id;   
	public int type;   
	public int guild_lv; 
	public string mark; 
	public int exp;
	public int coin; 
	public int prosper; 
	public string name; 
	public string desc; 
	/// <summary>
	/// Entries are GuildTaskAward rows.
	/// </summary>
	public GuildTaskAward[] award;
	public int guild_money;   
	public string npcTalk;
}


/// <summary>
/// 公会成就 - 研究时间
/// </summary>
[System.Serializable]
public class GuildUpTaskVo
{
	public int task_id;   
	public int type;   
	public int guild_lv; 
	public int min_player_lv; 
	public int max_player_lv; 
	public string mark; 
	public int exp;
	public int coin; 
	public int schedule; 
	public string name; 
	public string desc; 
}

/// <summary>
/// 奖励东西
/// </summary>
[System.Serializable]
public class GuildUpAward
{
	public int g;   	//物品ID
	public int n;   	//物品数量
}

/// <summary>
/// 公会等级每日进度表 - 研究时间
/// </summary>
[System.Serializable]
public class GuildUpAWardVo
{
	/// <summary>
	/// Row for a guild_lv. The uplv_ and full_ fields form two parallel reward sets, each with exp,
	/// coin, a schedule value, a goods list and guild money.
	/// </summary>
	public int guild_lv; 
	public int limit_time; 
	public int cost_prosper; 
	public int return_prosper; 
	public int uplv_exp;
	public int uplv_coin; 
	public int uplv_schedule; 
	/// <summary>
	/// Goods for the uplv_ set; fullGood below is the list for the full_ set.
	/// </summary>
	public GuildUpAward[] upGood; 
	public int full_schedule; 
	public int full_exp;
	public int full_coin; 
	public GuildUpAward[] fullGood; 
	public int uplv_guild_money; 
	public int full_guild_money; 
}


/// <summary>
/// 收集奖励列表
/// </summary>
[System.Serializable]
public class CollectAWardGood
{
	public int g;   	//物品ID
	public float n;   	//物品数量
}

/// <summary>
/// 收集
/// </summary>
[System.Serializable]
public class CollectAWardVo
{
	public int guild_lv;    //公会研究所
	public int type;    
	/// <summary>
	/// coin and exp are floats here, while the task tables hold them as ints.
	/// </summary>
	public float coin; 
	public float exp;
	public CollectAWardGood[] good; 
}

/// <summary>
/// 公会房屋
/// </summary>
[System.Serializable]
public class GuildBuild1Loader
{
	/// <summary>
	/// A row type despite its Loader name; GuildLoader.build1 is an array of these.
	/// </summary>
	public int houseLev;    //房屋等级
	public int guildLev; 
	public int prosperNeed; 
	public int memberNum; 
	public int memberNum2; 
}

/// <summary>
/// 公会研究所
/// </summary>
[System.Serializable]
public class GuildBuild2Loader
{
	/// <summary>
	/// Also a row type, held in GuildLoader.build2.
	/// </summary>
	public int libraryLev;    //公会研究所
	public int guildLev; 
	public int prosperNeed; 
	public int memberNum; 
}

[System.Serializable]
public class GuildLoader
{
	public GuildSkillVo[] skill;   
	/// <summary>
	/// 成就表
	/// </summary>
	public GuildTaskVo[] task;   
	/// <summary>
	/// 研究时间 - 研究任务表
	/// </summary>
	public GuildUpTaskVo[] upTask;   
	/// <summary>
	/// 研究时间 - 公会等级每日进度表
	/// </summary>
	public GuildUpAWardVo[] upAward;   
	/// <summary>
	/// 研究时间 - 收集表
	/// </summary>
	public CollectAWardVo[] collectAward;   
	public GuildBuild1Loader[] build1;   
	public GuildBuild2Loader[] build2;    
}
