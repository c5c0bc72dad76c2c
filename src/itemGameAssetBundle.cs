using UnityEngine;

//---------加载情况---------
public enum AssetBundleResult
{
    Succeed	= 1,//成功
    Error	= 2	//失败
}
//---------副本类型---------
public enum DungeonType:int
{
	None = 0,  		//无
	Main = 1,  		//主线
	Exp = 2,		//	经验副本
	Advanture = 3,	//大乱斗
	Gold = 4,		//金币副本
	Tower = 5,		//竞技场
	MultiPlayer = 6, 	//多人副本
	MultiTower = 7, 	//多人荣耀试炼
    Trace = 8, 		//家族追缉副本
    Pet = 9, 			//宠物双修副本
    Master = 10			//师兄弟突袭副本
}
//-------品质-----------
public enum AssetQuality
{
	Low 		= 1,	//低
	Plain		= 2,	//中
	High		= 3,	//高
	Superlative = 4,	//极致
}
