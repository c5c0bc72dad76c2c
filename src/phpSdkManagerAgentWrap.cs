/*
 * Registers phpSdkManagerAgent.sendStatistics as a Lua static-library function that takes a string
 * and a number and returns nothing.
 */
using System;
using LuaInterface;

public class phpSdkManagerAgentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("phpSdkManagerAgent");
		L.RegFunction("sendStatistics", sendStatistics);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendStatistics(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			phpSdkManagerAgent.sendStatistics(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			// Failed argument checks and exceptions from the call are passed to Lua here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
