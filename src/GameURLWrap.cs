/*
 * Exposes the GameURL class to Lua. Register opens a class table for GameURL, binds a constructor
 * with no parameters and tostring, and maps seventeen static fields to Lua variables, each with a
 * getter and a setter callback. Lua reads a field through a get_ callback, which pushes the
 * field's current value and returns 1. It writes through a set_ callback, which validates the
 * value at stack index 2 before storing it. Because the fields are static, every GameURL instance
 * and the class table in Lua see the same shared values. Every callback turns a thrown .NET
 * exception into a Lua error through toluaL_exception.
 */
using System;

public class GameURLWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the GameURL class table with System.Object as its base, and every
		// RegFunction and RegVar up to EndClass attaches to that table, so these calls must stay
		// in this order.
		L.BeginClass(typeof(GameURL), typeof(System.Object), null);
		// New maps to _CreateGameURL, which accepts only a call with no arguments.
		L.RegFunction("New", _CreateGameURL);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// data and pcData hold SimpleJSON nodes, so they go through object pushes and type-checked
		// reads; every other variable registered here is a string.
		L.RegVar("data", get_data, set_data);
		L.RegVar("pcData", get_pcData, set_pcData);
		// Each RegVar pairs a getter with a setter, so all seventeen variables can be both read
		// and assigned from Lua.
		L.RegVar("getURL", get_getURL, set_getURL);
		L.RegVar("getINITIP", get_getINITIP, set_getINITIP);
		L.RegVar("gameId", get_gameId, set_gameId);
		L.RegVar("getURL2", get_getURL2, set_getURL2);
		L.RegVar("inNet", get_inNet, set_inNet);
		L.RegVar("inApk", get_inApk, set_inApk);
		L.RegVar("outNet", get_outNet, set_outNet);
		L.RegVar("outApk", get_outApk, set_outApk);
		L.RegVar("outNet_wd", get_outNet_wd, set_outNet_wd);
		L.RegVar("outApk_wd", get_outApk_wd, set_outApk_wd);
		L.RegVar("outNet_wd2", get_outNet_wd2, set_outNet_wd2);
		L.RegVar("outApk_wd2", get_outApk_wd2, set_outApk_wd2);
		L.RegVar("cdn", get_cdn, set_cdn);
		L.RegVar("apk", get_apk, set_apk);
		L.RegVar("phpLossURL", get_phpLossURL, set_phpLossURL);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGameURL(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which for this callback is the
			// number of arguments passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted; GameURL.New(nil) still counts as one
			// argument and reaches the error below.
			if (count == 0)
			{
				GameURL obj = new GameURL();
				// Returning 1 tells Lua that one value, the new wrapped object, was left on the
				// stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other argument count is rejected with a Lua error naming GameURL.New.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameURL.New");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception turns the .NET exception into a Lua error, so a failure inside the
			// callback reaches the calling Lua code and does not cross the native boundary as a
			// managed exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		try
		{
			// PushObject hands Lua userdata that wraps the shared JSONNode, not a converted Lua
			// table.
			LuaInterface.ToLua.PushObject(L, GameURL.data);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pcData(IntPtr L)
	{
		try
		{
			// pcData is read the same way as data.
			LuaInterface.ToLua.PushObject(L, GameURL.pcData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_getURL(IntPtr L)
	{
		try
		{
			// String fields go out through lua_pushstring, so Lua gets a plain string value and
			// not a wrapped object.
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.getURL);
			// Each getter leaves exactly one value on the stack and returns 1 to match.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_getINITIP(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.getINITIP);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameId(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.gameId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_getURL2(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.getURL2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_inNet(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.inNet);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_inApk(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.inApk);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outNet(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outNet);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outApk(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outApk);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outNet_wd(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outNet_wd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outApk_wd(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outApk_wd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outNet_wd2(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outNet_wd2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outApk_wd2(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.outApk_wd2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cdn(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.cdn);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_apk(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.apk);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_phpLossURL(IntPtr L)
	{
		try
		{
			// Like every getter here, this reads the static field at call time, so a value stored
			// through set_phpLossURL shows up on the next read.
			LuaInterface.LuaDLL.lua_pushstring(L, GameURL.phpLossURL);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		try
		{
			// Stack index 1 holds the receiver the variable was reached through, and index 2 holds
			// the assigned value. CheckObject raises an error unless that value is a
			// SimpleJSON.JSONNode.
			SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.CheckObject(L, 2, typeof(SimpleJSON.JSONNode));
			GameURL.data = arg0;
			// Setters push nothing back, so they return 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pcData(IntPtr L)
	{
		try
		{
			// pcData is checked the same way, so assigning a Lua string or table to it fails with
			// an error and stores nothing.
			SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.CheckObject(L, 2, typeof(SimpleJSON.JSONNode));
			GameURL.pcData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_getURL(IntPtr L)
	{
		try
		{
			// If the value cannot be read as a string, CheckString raises an error before the
			// assignment runs, so the field keeps its old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.getURL = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_getINITIP(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.getINITIP = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gameId(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.gameId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_getURL2(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.getURL2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_inNet(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.inNet = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_inApk(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.inApk = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outNet(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outNet = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outApk(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outApk = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outNet_wd(IntPtr L)
	{
		try
		{
			// The _wd and _wd2 variants are separate fields, so setting one leaves the others
			// unchanged.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outNet_wd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outApk_wd(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outApk_wd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outNet_wd2(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outNet_wd2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outApk_wd2(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.outApk_wd2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cdn(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.cdn = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_apk(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			GameURL.apk = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_phpLossURL(IntPtr L)
	{
		try
		{
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The store goes straight to the static field, so later reads from Lua and from C#
			// both see the new value.
			GameURL.phpLossURL = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
