/*
 * Serializable row with group, float posx and posy, and type; no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class LandWarExitVo{
	
	public int group;
	
	public float posx;
	
	public float posy;
	
	public int type;	
	
}
