using UnityEngine;

/// <summary>
/// 获取通道加载
/// </summary>
[System.Serializable]
public class GetWayVo
{
    public int goodsId;     //道具ID
    public int type;        //获取方式
    public string args;     //传入参数，根据方式不同而不同
}

[System.Serializable]
public class GetWayLoader
{
    /// <summary>
    /// Nothing here makes goodsId unique, and args is kept as raw text.
    /// </summary>
    public GetWayVo[] goods;
}
