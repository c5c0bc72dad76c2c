/*
 * One item definition row, with display, type and subtype, binding, pricing, timing and attribute
 * fields plus a career bitmask that isCareer tests.
 */
using UnityEngine;

[System.Serializable]
public class GoodsBasic
{
	public int id;
	public int icon;
	public int drop_icon;
	public string name;
	public string desc;
	public int type;
	public int subtype;
	public bool bind;
	public int vip;
	public int level;
    public int color;
	public int max_overlap;
	public bool can_sell;
	public int price_type;
	public int price;
	public int expire_time;
	public int effect_time;
    public GoodsProperty[] main_attr;
    public GoodsProperty[] add_attr;
	public int can_exchange;
	public int exchange_price;
	public int fashionId;
	public int precious;
    public int bag_type; //1背包 2时装背包

	public int iconEffect;				// 装备背景特效 
	public int career;	

	/// <summary>
    /// 是否是自己的职业
    /// </summary>
    /// <param name="pCareer"></param>
    /// <returns></returns>
    public bool isCareer(int pCareer)
    {
        // Bit pCareer-1 of career marks career pCareer; career 6 (binary 110) matches careers 2
        // and 3 but not 1.
        return (career & (1 << (pCareer - 1))) > 0;
    }
}
