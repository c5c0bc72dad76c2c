/*
 * Serializable pet config tables in one container: gold per buy type, base rows linking a typeId
 * to a figureId, step and star property rows, and goods lists keyed by color, step or star.
 * figureId joins PetBaseConfig and StepProConfig to PetFigureProConfig. There is no logic.
 */
using System;

[Serializable]
public class PetConfigLoader
{
    public PetBuyConfig[] buyConfig;
    public PetBaseConfig[] baseConfig;
    public StepProConfig[] stepProConfig;
    public PetDissConfig[] dissConfig;
    public PetStepGoodsConfig[] stepGoodsConfig;
    public PetSopConfig[] sopConfig;
    public PetFigureProConfig[] figureProConfig;
}


[Serializable]
public class PetBuyConfig
{
    public int type;
    public int gold;
}

[Serializable]
public class PetBaseConfig
{
    public int typeId;
    public string name;
    public int figureId;
}

[Serializable]
public class StepProConfig
{
    public int typeId;
    public int step;
    public int star;
    public int figureId;
    public GoodsProperty[] pro;
}

[Serializable]
public class PetDissConfig
{
    public int typeId;
    public int color;
    public GoodsNum[] goods;
}

[Serializable]
public class PetStepGoodsConfig
{
    public int step;
    public int star;
    public GoodsNum[] goods;
}

[Serializable]
public class PetSopConfig
{
    public int color;
    public int coin;
    public GoodsNum[] goods;
}

[Serializable]
public class PetFigureProConfig
{
    public int figureId;
    public GoodsProperty[] pro;
    /// <summary>
    /// A plain int array with no structure imposed here.
    /// </summary>
    public int[] getWay;
}
