using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's Lua sources (TextAssets under Resources/Lua, "name.lua.bytes") so that LuaClient
/// can hand them to `require` by name.
/// </summary>
public static class LuaManager
{
    public const string LUA_PATH = "Lua";

    public static Dictionary<string, string> luaSources = new Dictionary<string, string>();

    public static IEnumerator LoadLua()
    {
        luaSources.Clear();
        Object[] files = Resources.LoadAll(LUA_PATH, typeof(TextAsset));
        for (int i = 0; i < files.Length; i++)
        {
            TextAsset file = files[i] as TextAsset;
            string name = file.name.EndsWith(".lua") ? file.name.Substring(0, file.name.Length - 4) : file.name;
            luaSources[name] = file.text;
            yield return null;
        }
        Debuger.Log("Lua sources loaded: " + luaSources.Count);
    }
}
