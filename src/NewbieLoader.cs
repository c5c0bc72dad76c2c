/*
 * Serializable newbie steps. Each NewbieVo holds typed condition rows with string args, and
 * process rows that hold string node arrays.
 */
using System;

[Serializable]
public class NewbieVo
{
    public int id;
    public int canBreak;
    public ConditionVo[] Condition;
    public ProcessVo[] Process;
}
[Serializable]
public class ConditionVo
{
    public int type;
    public string args;
}
[Serializable]
public class ProcessVo
{
    public string[] node;
}
[Serializable]
public class NewbieLoader
{
    public NewbieVo[] newbie;
}
