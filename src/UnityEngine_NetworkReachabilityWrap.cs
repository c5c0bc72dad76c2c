/*
 * Exposes Unity's NetworkReachability enum to Lua. Register opens an enum table, binds one getter
 * for each of the three named values, and adds IntToEnum to turn a Lua number into the enum. Each
 * callback returns 1, the count of values it leaves on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using UInt32 = System.UInt32;

public class UnityEngine_NetworkReachabilityWrap
{
	public UnityEngine_NetworkReachabilityWrap() { }
	
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.NetworkReachability));
		// No setter is passed, so only a getter is bound for this name.
		L.RegVar("NotReachable", new LuaCSFunction(get_NotReachable), null);
		L.RegVar("ReachableViaCarrierDataNetwork", new LuaCSFunction(get_ReachableViaCarrierDataNetwork), null);
		L.RegVar("ReachableViaLocalAreaNetwork", new LuaCSFunction(get_ReachableViaLocalAreaNetwork), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NotReachable(System.IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.NotReachable);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReachableViaCarrierDataNetwork(System.IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaCarrierDataNetwork);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReachableViaLocalAreaNetwork(System.IntPtr L)
	{
		ToLua.Push(L, UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double, and the cast truncates it, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the range, so 5 yields a NetworkReachability with no named
		// member.
		UnityEngine.NetworkReachability o = (UnityEngine.NetworkReachability)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
