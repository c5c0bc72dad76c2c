/*
 * Exposes the UIInput.OnReturnKey enum to Lua as a table with read-only Default, Submit and
 * NewLine fields. IntToEnum maps a Lua number to an OnReturnKey value.
 */
using System;
using LuaInterface;

public class UIInput_OnReturnKeyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.OnReturnKey));
		L.RegVar("Default", new LuaCSFunction(get_Default), null);
		L.RegVar("Submit", new LuaCSFunction(get_Submit), null);
		L.RegVar("NewLine", new LuaCSFunction(get_NewLine), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UIInput.OnReturnKey.Default);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Submit(IntPtr L)
	{
		ToLua.Push(L, UIInput.OnReturnKey.Submit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NewLine(IntPtr L)
	{
		ToLua.Push(L, UIInput.OnReturnKey.NewLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The enum cast does no range check, so an int with no named member, such as 7, comes
		// through as that raw value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.OnReturnKey o = (UIInput.OnReturnKey)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
