/*
 * Serializable task list; each SJTask has an id, a type and a name.
 */
using System;

[Serializable]
public class ShangjinLoader
{
    public SJTask[] task_list;
}

[Serializable]
public class SJTask
{
    public int task_id;
	public int task_type;
	public string taskName;	
}
