/// <summary>
/// 兑换BOX
/// </summary>
[System.Serializable]
public class ExchangeVo {
	
	/// <summary>
	/// Only id is indexed, by ExchangeLoader; the other fields are read as stored.
	/// </summary>
	public int id;
	public string name;
	public int parent_id;
	/// <summary>
	/// 商品编号 = 商品类型 + 商品ID
	/// </summary>
	public string goods_id;
}
