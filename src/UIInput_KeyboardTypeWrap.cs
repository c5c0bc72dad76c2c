/*
 * Exposes the UIInput.KeyboardType enum to Lua. Register makes one table with a field for each of
 * the eight members and an IntToEnum function. Reading a field calls the getter bound to that
 * name, which pushes the matching enum value. IntToEnum turns a plain Lua number back into a
 * KeyboardType.
 */
using System;
using LuaInterface;

public class UIInput_KeyboardTypeWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction call between BeginEnum and EndEnum attaches to this enum's
		// table, so EndEnum has to come last.
		L.BeginEnum(typeof(UIInput.KeyboardType));
		L.RegVar("Default", new LuaCSFunction(get_Default), null);
		L.RegVar("ASCIICapable", new LuaCSFunction(get_ASCIICapable), null);
		L.RegVar("NumbersAndPunctuation", new LuaCSFunction(get_NumbersAndPunctuation), null);
		L.RegVar("URL", new LuaCSFunction(get_URL), null);
		L.RegVar("NumberPad", new LuaCSFunction(get_NumberPad), null);
		L.RegVar("PhonePad", new LuaCSFunction(get_PhonePad), null);
		L.RegVar("NamePhonePad", new LuaCSFunction(get_NamePhonePad), null);
		L.RegVar("EmailAddress", new LuaCSFunction(get_EmailAddress), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// The attribute lets native code call this static method. Ahead-of-time compiled builds need
	/// it. The return value 1 tells Lua how many results were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.Default);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ASCIICapable(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.ASCIICapable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumbersAndPunctuation(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumbersAndPunctuation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_URL(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumberPad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumberPad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.PhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NamePhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NamePhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EmailAddress(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for an argument that is not a number. The int cast truncates
		// toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.KeyboardType o = (UIInput.KeyboardType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
