/*
 * Holds one table of rows, each with a guild icon, exp, a task id and other integer fields;
 * nothing indexes them.
 */
using UnityEngine;

[System.Serializable]
public class GuildRobVo
{
	public int fr;
	public int guildicon;
	public int exp;
	public int taskId;
	public int hard;
	public int tasktimes;
}

[System.Serializable]
public class GuildRobLoader
{
	public GuildRobVo[] Item;
}
