/// <summary>
/// One invasion row: star and exitId, where exitId is the key InvadeConfigLoader maps by; scene
/// ids; x/y position lists for exits, players and bosses; boss, drop and fight values; and a goods
/// id/count list.
/// </summary>
[System.Serializable]
public class InvadeConfigVo
{
	/// <summary>
	/// 星球id
	/// </summary>
	public int star;
	public int exitId;
	public int exitnum;
	public InvadePos[] exitpos;
	public int exitSceneId; //出口场景id
	public int sceneId; //场景id
	public InvadePos[] playerpos;
	public int bossId;
	public InvadePos[] bosspos;
	public int drop; 
	public int killDropId;
	public int dropgoods;
	public int fight;
	public InvadeGoods[] goods;
}

[System.Serializable]
public class InvadePos
{
	public int x;
	public int y;
}

[System.Serializable]
public class InvadeGoods
{
	public int id;
	public int num;
}
