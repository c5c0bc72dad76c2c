/*
 * Serializable view link row: id, name, content text and an icon number.
 */
using UnityEngine;

[System.Serializable]
public class ViewsLink {
	
	public int id;
	
	public string name;

	public string content;
	
	public int icon;
}
