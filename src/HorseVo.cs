/// <summary>
/// Data rows for the horse tables: combine recipes that pair a target goods id with the HorseGoods
/// it consumes, display positions, upgrade steps, stats for horses, fashion horses and pets,
/// tastes, stars and star lines. HorseGoods is the shared goods id/count pair for every consume
/// list, and RelationId pairs a star id with a line id.
/// </summary>
[System.Serializable]
public class HorseCombineVo
{
    public int target_goods;		//目标基因
	public HorseGoods[] material;	//消耗基因“ + [any | 任意基因]” any：任意颗基因（LV>=N）
}

[System.Serializable]
public class HorsePositionVo
{
    public int ResId;			//物品表ID
    public float PosX;			//X轴
    public float PosY;			//Y轴
	public float PosZ;			//Z轴
}

[System.Serializable]
public class HorseUpLevelVo
{
    /// <summary>
    /// The key HorseLoader indexes these rows by.
    /// </summary>
    public int Goods_id;
    public int Lv;
    public int New_id;
    public int ExpHave;
    public int ExpNeed;
}

[System.Serializable]
public class HorseItem
{
    public int Step;
    public string Name;
	/// <summary>
	/// An object wrapping an int array, not a single id as in HorseStar.
	/// </summary>
	public HorseStarId StarId;
	/// <summary>
	/// ResId is a string here but an int in HorsePositionVo.
	/// </summary>
	public string ResId;
	public int Att;
	public int Def;
	public int Hp;
	public int Hit;
	public int Dodge;
	public int Crit;
	public int CritDef;
	public float HurtAdd;
	public float HurtDel;
	public float Speed;
	public HorseGoods[] Delete;
}

[System.Serializable]
public class HorseStarId
{
	public int[] id;
}

[System.Serializable]
public class HorseGoods
{
	/// <summary>
	/// 物品id
	/// </summary>
	public int goodsid;
	public int num;
}

[System.Serializable]
public class FashionHorseItem
{
    public int HorseId;
    public int Step;
	public string ResId;
    public string Name;
	public int Att;
	public int Def;
	public int Hp;
	public int Hit;
	public int Dodge;
	public int Crit;
	public int CritDef;
	public float Speed;
	public HorseGoods[] Condition;      //消耗
}

[System.Serializable]
public class HorsePetVo
{
	public int Id;
	public string ResId;
	public string Name;
	public int Att;
	public int Def;
	public int Hp;
	public int Hit;
	public int Dodge;
	public int Crit;
	public int CritDef;
	public float Speed;
	public HorseGoods[] Delete;
}

[System.Serializable]
public class HorseTasteVo
{
	/// <summary>
	/// The key of HorseLoader's taste map.
	/// </summary>
	public int HorseId;
	public string ResId;
	public int GoodsId;
	public int Time;
	public string Introduce;
	public string Name;
}

[System.Serializable]
public class HorseStar
{
	public int StarId;
	public string Name;
	public int Att;
	public int Def;
	public int Hp;
	public int Hit;
	public int Dodge;
	public int Crit;
	public int CritDef;
	public RelationId[] Relation;
}

[System.Serializable]
public class HorseStarLine
{
	public int StarId;
	public int Att;
	public int Def;
	public int Hp;
	public int Hit;
	public int Dodge;
	public int Crit;
	public int CritDef;
}

[System.Serializable]
public class RelationId
{
	public int starId;
	public int lineId;
}
