/*
 * Serializable strategy row: id and titleName, string arrays for title and content, and an int
 * icon array.
 */
using UnityEngine;

[System.Serializable]
public class StrategyVo{
	
	public int id;
	public string titleName;
	public string[] title;
	public string[] content;
	public int[] icon;	
}
