/// <summary>
/// GuideConfigLoader indexes only id. step and sort are ordinary fields, and nothing here orders
/// rows by them.
/// </summary>
[System.Serializable]
public class GuideConfigVo
{
	/// <summary>
	/// 步骤
	/// </summary>
	public int step;
	/// <summary>
	/// 排序
	/// </summary>
	public int sort;
	/// <summary>
	/// Id
	/// </summary>
	public int id;
	/// <summary>
	/// 触发条件类型
	/// </summary>
	public int countType;
	/// <summary>
	/// 比较类型
	/// </summary>
	public int compareType;
	/// <summary>
	/// 触发条件值
	/// </summary>
	public int triggerValue;
	/// <summary>
	/// 物品id 
	/// </summary>
	public int goodsId;
	/// <summary>
	/// 物品数量
	/// </summary>
	public int goodsNum;
	/// <summary>
	/// 名称
	/// </summary>
	public string name;
	/// <summary>
	/// 说明
	/// </summary>
	public string desc;
	/// <summary>
	/// 等级
	/// </summary>
	public int lev;
	/// <summary>
	/// 图标
	/// </summary>
	public string icon;
}
