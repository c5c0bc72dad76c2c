using System;

[Serializable]
public class RelaLoader
{
    public RelaVo[] rela;
}

[Serializable]
public class RelaVo
{
    public int lv;//等级
    public int limit;//亲密度上限
    public float exp;//经验加成
    public float money;//金钱加成
    public float att;//攻击加成
}
