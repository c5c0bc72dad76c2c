/*
 * Serializable upgrade help row held in LittleHelpLoader.upgrade; fields only.
 */
using UnityEngine;
[System.Serializable]
public class HelpUpgrade{
	
	
	public int id;
	public string name;
	public int evaluate;
	public string content;
	public int icon;
	public int view;
}
