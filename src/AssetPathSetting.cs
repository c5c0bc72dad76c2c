/*
 * Holds constant names of resource configs; ItemDataManager and ParticleManager use the Item and
 * Effect names with ResourceConfigManager.GetConfig.
 */
using UnityEngine;


/// <summary>
/// 资源读取路径的设置类
/// </summary>
public class AssetPathSetting
{
    //全局配置；
    public const string GLOBLE_CONFIG_RES_NAME = "GlobalConfig.assetbundle";//游戏全局配置，包含获取单个配置的功能；
    public const string AUDIO_RES_CONFIG_NAME = "audio";
    public const string EFFECT_RES_CONFIG_NAME = "Effect";
    public const string CHARACTER_RES_CONFIG_NAME = "Character";
    public const string UI_RES_CONFIG_NAME = "UI";
    public const string ITEM_RES_CONFIG_NAME = "Item";
}
