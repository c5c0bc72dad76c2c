/*
 * Serializable task table; each row has a task id, type and description.
 */
using System;

[Serializable]
public class NewServer7DayLoader
{
    public NewServer7DayLoader_task[] task;
}
[Serializable]
public class NewServer7DayLoader_task
{
    public int taskId;
    public int taskType;
    public string desc;
}
