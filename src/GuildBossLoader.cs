using UnityEngine;

/// <summary>
/// 等级BOSS 奖励 单条物品奖励
/// </summary>
[System.Serializable]
public class GuildBossConfigGood
{
	public int g;   	//物品ID
	public int n;   	//数量
	public int b;   	//绑定
}

/// <summary>
/// 等级BOSS 排名/火力值 奖励
/// </summary>
[System.Serializable]
public class GuildBossConfigRank
{
	public int rank;   		//排名 ==> 火力值
	public int exp;   		//经验
	public int coin;   		//金币
	public int gcoin;		//公会资金
	public GuildBossConfigGood[] goods;    //物品
}

/// <summary>
/// 公会等级BOSS 不同等级
/// </summary>
[System.Serializable]
public class GuildBossConfig
{
	public int guild_lv;    	//公会等级
	public int prosper;    		//召唤繁荣度

	public int fight_2_exp;   	//每次战胜获得奖励
	public int fight_2_coin;   	//每次战胜获得奖励
	public int fight_2_gcoin;	//每次战胜获得奖励
	public GuildBossConfigGood[] fight_2_goods;    //物品
	
	public int last_att_exp;   		//最后击杀
	public int last_att_coin;   	//最后击杀
	public int last_att_gcoin;		//最后击杀
	public GuildBossConfigGood[] last_att_goods;    //物品
}

/// <summary>
/// 公会BOSS 物品 id对应物品
/// </summary>
[System.Serializable]
public class GuildBossGetGoods
{
	/// <summary>
	/// Maps an id to a goods id and bind flag. Unlike GuildBossConfigGood, it carries no quantity.
	/// </summary>
	public int id;   	//id
	public int goods_id;   	//物品ID
	public int bind;   	//绑定
}

[System.Serializable]
public class GuildBossMonster
{
	public int layer;    	//层数
	public int boss_1;    	//boss 1    fire死的生成
	public int boss_2;    	//boss 2 	fire死的生成
	public int boss_3;    	//boss 3    fire死的生成
	public int boss_4;    	//boss 4    fire死的生成
	public int boss_5;    	//boss 5    全部死的生成
	public int boss_big;    //超级boss    1秒死的生成
	/// <summary>
	/// prosper appears here per layer and also in GuildBossConfig per guild level.
	/// </summary>
	public int prosper;    //繁荣度
}

[System.Serializable]
public class GuildBossLoader 
{
	/// <summary>
	/// Four plain arrays with no index, so rows are matched by scanning fields such as guild_lv or
	/// layer.
	/// </summary>
	public GuildBossConfig[] mon_config;   
	public GuildBossConfigRank[] get_rank_award;   
	public GuildBossGetGoods[] get_goods_id;
	public GuildBossMonster[] bossMonster;
}
