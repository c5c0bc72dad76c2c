/*
 * Serializable help item, one per entry of LittleHelpLoader.Item; fields only.
 */
using UnityEngine;

[System.Serializable]
	public class LittleHelp {
	
		
	public int id;		
	public string tips;
	
	public int viewName;
	 
}
