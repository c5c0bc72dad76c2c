/*
 * Exposes the UIInput.Validation enum to Lua. Register fills one enum table with six read-only
 * fields and an IntToEnum function. Each field getter pushes a single Validation value onto the
 * Lua stack. IntToEnum casts a Lua number to Validation.
 */
using System;
using LuaInterface;

public class UIInput_ValidationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.Validation));
		// The string names here are the keys Lua code uses. Each getter must push the member its
		// name refers to.
		L.RegVar("None", new LuaCSFunction(get_None), null);
		L.RegVar("Integer", new LuaCSFunction(get_Integer), null);
		L.RegVar("Float", new LuaCSFunction(get_Float), null);
		L.RegVar("Alphanumeric", new LuaCSFunction(get_Alphanumeric), null);
		L.RegVar("Username", new LuaCSFunction(get_Username), null);
		L.RegVar("Name", new LuaCSFunction(get_Name), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_None(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Integer(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.Integer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Float(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.Float);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Alphanumeric(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.Alphanumeric);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Username(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.Username);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		ToLua.Push(L, UIInput.Validation.Name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Only stack index 1 is read, and extra arguments are ignored. A missing argument reads as
		// 0, which gives the Validation value whose number is 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.Validation o = (UIInput.Validation)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
