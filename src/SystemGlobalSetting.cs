using UnityEngine;

/// <summary>
/// Settings of the device the game runs on, made once when the client starts.
/// </summary>
public class SystemGlobalSetting : Singleton<SystemGlobalSetting>
{
    /// <summary>Whether the device is a Huawei one (its model names the maker).</summary>
    public static bool IsHuaWei = false;

    public override void Initialize()
    {
        IsHuaWei = SystemInfo.deviceModel.ToUpper().Contains("HUAWEI");
    }
}
