/*
 * Serializable row that pairs an id with an int array of views.
 */
using UnityEngine;

[System.Serializable]
public class LittleHelpVo{

	
	public int id;
	
	public int[] views;	
}
