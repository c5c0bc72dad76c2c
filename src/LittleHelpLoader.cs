/*
 * Serializable container whose arrays gather help items, view links, strategies, OpenIconVo rows,
 * tips, gifts and upgrades.
 */
using UnityEngine;

[System.Serializable]
public class LittleHelpLoader{
	public LittleHelp[] Item;
	public LittleHelpVo[] littleHelp;
	public ViewsLink [] viewsLink;
	public StrategyVo[] strategyVo;
	public OpenIconVo[] openIcon;
	
	public HelpTips[] Content;
	public HelpGift[] gift;
	public HelpUpgrade[] upgrade;
	
}
