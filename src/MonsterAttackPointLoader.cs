/*
 * Serializable table of monster attack points, each an id and a frame.
 */
using System;

[Serializable]
public class MonsterAttackPointLoader
{
    public MonsterAttackPoint[] point;
}

[Serializable]
public class MonsterAttackPoint
{
    public int id;
    public int frame;
}
