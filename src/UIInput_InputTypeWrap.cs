/*
 * Exposes the UIInput.InputType enum to Lua. Register builds one Lua table for the enum, with a
 * read-only field per member plus an IntToEnum converter. Each getter answers a field read by
 * pushing its member onto the Lua stack as one result.
 */
using System;
using LuaInterface;

public class UIInput_InputTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.InputType));
		// Passing null as the setter gives Lua no way to assign the field.
		L.RegVar("Standard", new LuaCSFunction(get_Standard), null);
		L.RegVar("AutoCorrect", new LuaCSFunction(get_AutoCorrect), null);
		L.RegVar("Password", new LuaCSFunction(get_Password), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Standard(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.Standard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AutoCorrect(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.AutoCorrect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Password(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.Password);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.InputType o = (UIInput.InputType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
