/*
 * Serializable holder of one tips string, listed in LittleHelpLoader.Content.
 */
using UnityEngine;
[System.Serializable]
public class HelpTips{

	
	public string tips;
	
}
