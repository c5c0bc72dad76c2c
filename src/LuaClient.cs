using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Runs the game's Lua: Init makes the state, binds the wrapped types and runs the main script
/// (module "Main" and its function Main); the other members call the Lua function of the same name
/// that the main script defines. A Lua error is logged, never thrown on to the engine.
/// </summary>
public class LuaClient : Singleton<LuaClient>
{
    public const string MAIN_SCRIPT = "Main";

    private LuaState luaState;
    private bool reporting;

    public void Init()
    {
        luaState = new LuaState();
        LuaBinder.Bind(luaState);
        DelegateFactory.Init();
        LuaFunction load = luaState.GetFunction("load");
        LuaTable preload = luaState.GetTable("package.preload");
        foreach (var source in LuaManager.luaSources)
        {
            object[] chunk = load.Call(source.Value, "@" + source.Key);
            if (chunk[0] == null)
            {
                Debug.LogError("Lua source " + source.Key + ": " + chunk[1]);
                continue;
            }
            preload[source.Key] = chunk[0];
        }
        load.Dispose();
        preload.Dispose();
        try
        {
            luaState.DoString("require '" + MAIN_SCRIPT + "'", "LuaClient");
        }
        catch (LuaException e)
        {
            Report(e);
        }
        CallLua(MAIN_SCRIPT);
    }

    /// <summary>Calls a global Lua function by name; an error is logged once and null comes back.</summary>
    private object[] CallLua(string name, params object[] args)
    {
        if (luaState == null)
        {
            return null;
        }
        LuaFunction func = luaState.GetFunction(name);
        if (func == null)
        {
            return null;
        }
        try
        {
            return func.Call(args);
        }
        catch (LuaException e)
        {
            Report(e);
            return null;
        }
        finally
        {
            func.Dispose();
        }
    }

    private void Report(LuaException e)
    {
        // The log callback may hand the error back to Lua; an error while doing so is not logged again.
        if (reporting)
        {
            return;
        }
        reporting = true;
        Debug.LogError(e.Message);
        reporting = false;
    }

    public void Update()
    {
        CallLua("Update", Time.deltaTime);
        if (luaState != null)
        {
            luaState.Collect();
        }
    }

    public void LateUpdate()
    {
        CallLua("LateUpdate");
    }

    public void OnLevelWasLoaded(int level)
    {
        CallLua("OnLevelWasLoaded", level);
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        CallLua("OnApplicationPause", pauseStatus);
    }

    public void dispatchEvent(params object[] args)
    {
        CallLua("dispatchEvent", args);
    }

    /// <summary>The Lua traceback text, or "" when Lua is not running.</summary>
    public string CallTraceError()
    {
        object[] result = CallLua("CallTraceError");
        return result != null && result.Length > 0 && result[0] != null ? result[0].ToString() : string.Empty;
    }

    public void OnDestroy()
    {
        CallLua("OnDestroy");
        if (luaState != null)
        {
            luaState.Dispose();
            luaState = null;
        }
    }
}
