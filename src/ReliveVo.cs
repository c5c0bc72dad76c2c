/*
 * Serializable relive row: Scene, CountDown, and a list of type and num pairs.
 */
using System;

[Serializable()]
public class ReliveVo
{
    public int Scene;
    public int CountDown;
	public ReliveTypeVo[] relive_type;
}

[Serializable]
public class ReliveTypeVo{
	public int type;
	public int num;
}
