/*
 * Serializable target table. Each row names its previous and next target ids, level fields, a gift
 * id and a state.
 */
using System;

[Serializable]
public class NewTargetLoader
{
    public NewTargetLoaderItem[] title;    
}
[Serializable]
public class NewTargetLoaderItem
{
    public int target_id;
    public string name;
    public int pre_target_id;
    public int role_lv;
    public int risk_lv;
    public int gift_id;
    public int next_target_id;
    public int state;//表示未达到,未领奖，已领奖    
}
