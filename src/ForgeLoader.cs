/*
 * Holds forge recipes: a target goods id, a coin cost and a material list.
 */
using UnityEngine;

[System.Serializable]
public class ForgeVo
{
    public int target_goods; //目标装备
    public int coin;        //钢铁结晶
    public GoodsNum[] materials;
}

[System.Serializable]
public class ForgeLoader
{
    public ForgeVo[] forge;
}
