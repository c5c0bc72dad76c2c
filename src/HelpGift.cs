/*
 * Serializable gift row held in LittleHelpLoader.gift; fields only, no logic.
 */
using UnityEngine;
[System.Serializable]
public class HelpGift{
	
	public int type;
	public int id;
	public int good_id;
	public int pri_now;
	public int pri_old;
	public int lev;
	
}
