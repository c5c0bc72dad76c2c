using UnityEngine;

[System.Serializable]
public class GuildTreeTaskVo
{
	public int taskId;
	public int treeStatus;
	public int level;
	public string taskName;
	public string desc;
	public int taskType;
	public string taskContent;
	public int exp;
	public int coin;
	public int growUp;
	/// <summary>
	/// Held as raw strings; nothing here parses itemListStr or trailPos.
	/// </summary>
	public string itemListStr;
	public int treeCoin;
	public string trailPos;
    public string content_1;
    public string content_2;
	public string content_3;
    public string content_Npc;
}

/// <summary>
/// 公会许愿树上线的奖励物品结构体
/// </summary>
[System.Serializable]
public class GuildTreeAward
{
	public int goodid;
	public int num;
}

/// <summary>
/// 公会等级对应的许愿树奖励 - 对应表格
/// </summary>
[System.Serializable]
public class GuildTreeRewardVo
{
	public int guild_lv; 		//公会等级
	public int schedule; 		//成长值上限
	public int vip; 			//vip
	public int NomalCoin_1; 	//普通奖励 金币
	public int NomalGold_1; 	//普通奖励 元宝
	public int BestCoin_2; 		//最佳奖励 金币
	public int BestGold_2; 		//最佳奖励 元宝
	public GuildTreeAward[] NomalGoods_1; 	//普通奖励 物品
	public GuildTreeAward[] BestGoods_2; 	//最佳奖励 物品
}


/// <summary>
/// 公会随便浇树配置表
/// </summary>
[System.Serializable]
public class GuildTreeNormalVo
{
	public int schedule_max; 
	public int schedule_add; 
	public int prosper_need; 
	public int gold_need; 
	/// <summary>
	/// award_schedules and damage_tree_pos are raw strings, while the monster spots are structured
	/// GuildTreeMonVo lists.
	/// </summary>
	public string award_schedules; 
	public int task_num; 
	public int task_cd; 
	public GuildTreeMonVo[] collect_mon_pos; 
	public GuildTreeMonVo[] steal_mon_pos; 
	public string damage_tree_pos; 
}

/// <summary>
/// 随便浇树配置表 - 每个等级对应配置
/// </summary>
[System.Serializable]
public class GuildTreeMonPos
{
	/// <summary>
	/// Each row ties a monster spot list to a guildLv; GuildTreeLoader.monPos holds these rows.
	/// </summary>
	public int guildLv; 							//公会等级
	public GuildTreeMonVo[] monPosList; 			//对应位置和怪物id
}

/// <summary>
/// 随便浇树配置表 - 怪物id包含和位置
/// </summary>
[System.Serializable]
public class GuildTreeMonVo
{
	/// <summary>
	/// 怪物id
	/// </summary>
	public int id;

	/// <summary>
	///  怪物位置
	/// </summary>
	public int posX;
	/// <summary>
	/// Coordinates are ints here, unlike the float PosX, PosY and PosZ in HorsePositionVo.
	/// </summary>
	public int posY;
}

[System.Serializable]
public class GuildTreeNpcTalkVo
{
	public int npcID; 				//Npc id
	public string content_1; 		//Npc话语
	public string content_2; 		//Npc话语
	public string position_1; 		//Npc话语
}

[System.Serializable]
public class GuildTreeUpdateLevelVo
{
	public int treeLev; 			//神树等级
	public int treeExp; 			//神树升级所需经验
	public int coin; 				//浇灌奖励是铜币
	public int awardRate; 			//浇灌奖励是会掉落物品的概率
	public int monld; 				//处于树上方的龙的造型
}

[System.Serializable]
public class GuildTreeLoader
{
	/// <summary>
	/// Six plain tables with no index or validation, so rows are found by scanning fields such as
	/// guild_lv or treeLev.
	/// </summary>
	public GuildTreeNormalVo[] normalItem;  		//随便浇树 - 配置表
	public GuildTreeRewardVo[] item;  				//奖励表
	public GuildTreeTaskVo[] taskItem;  			//许愿树表
	public GuildTreeNpcTalkVo[] talkItem;   		//npctalk表
	public GuildTreeUpdateLevelVo[] updateItem;  	//升级表
	public GuildTreeMonPos[] monPos;   				//随便浇树 - 动态配置表
}
