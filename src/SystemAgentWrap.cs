/*
 * Exposes the static members of SystemAgent to Lua as a library table named "SystemAgent".
 * Register builds that table once per LuaState. Each callback reads its arguments off the Lua
 * stack, checks and converts them, calls the matching SystemAgent member, pushes any result and
 * returns how many values it pushed. Any exception on the C# side becomes a Lua error instead of
 * escaping into native code. The two color fields are exposed as readable and writable variables
 * through getter and setter callbacks.
 */
using System;
using LuaInterface;
using Debugger=LuaInterface.Debugger;

public class SystemAgentWrap
{
	/// <summary>
	/// Must run with a live LuaState before any Lua script uses SystemAgent. It registers 19
	/// functions and 2 variables under their Lua-visible names, which must match the spelling Lua
	/// scripts use.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call binds into the library opened here, so they must come
		// between BeginStaticLibs and EndStaticLibs.
		L.BeginStaticLibs("SystemAgent");
		L.RegFunction("GetEventName", new LuaInterface.LuaCSFunction(GetEventName));
		L.RegFunction("UserMd5", new LuaInterface.LuaCSFunction(UserMd5));
		L.RegFunction("nowTime", new LuaInterface.LuaCSFunction(nowTime));
		L.RegFunction("getFpsPingValue", new LuaInterface.LuaCSFunction(getFpsPingValue));
		L.RegFunction("addPingLastTime", new LuaInterface.LuaCSFunction(addPingLastTime));
		L.RegFunction("PlayAndroidMoview", new LuaInterface.LuaCSFunction(PlayAndroidMoview));
		L.RegFunction("DestroyLoadingView", new LuaInterface.LuaCSFunction(DestroyLoadingView));
		L.RegFunction("GetTextureData", new LuaInterface.LuaCSFunction(GetTextureData));
		L.RegFunction("setDesignContentScale", new LuaInterface.LuaCSFunction(setDesignContentScale));
		L.RegFunction("screenResolution", new LuaInterface.LuaCSFunction(screenResolution));
		L.RegFunction("SetParent", new LuaInterface.LuaCSFunction(SetParent));
		L.RegFunction("SetActiveRecursively", new LuaInterface.LuaCSFunction(SetActiveRecursively));
		L.RegFunction("GCCollect", new LuaInterface.LuaCSFunction(GCCollect));
		L.RegFunction("SearchHierarchyForTransform", new LuaInterface.LuaCSFunction(SearchHierarchyForTransform));
		L.RegFunction("setEnableColor", new LuaInterface.LuaCSFunction(setEnableColor));
		L.RegFunction("GetChild", new LuaInterface.LuaCSFunction(GetChild));
		L.RegFunction("HasChild", new LuaInterface.LuaCSFunction(HasChild));
		L.RegFunction("GetWindwosOsVersion", new LuaInterface.LuaCSFunction(GetWindwosOsVersion));
		L.RegFunction("OpenFile", new LuaInterface.LuaCSFunction(OpenFile));
		// The first callback runs when Lua reads SystemAgent.color1 and the second when Lua
		// assigns to it; color2 below follows the same pattern.
		L.RegVar("color1", new LuaInterface.LuaCSFunction(get_color1), new LuaInterface.LuaCSFunction(set_color1));
		L.RegVar("color2", new LuaInterface.LuaCSFunction(get_color2), new LuaInterface.LuaCSFunction(set_color2));
		// Closes the library table; registrations placed after this line would not land under
		// SystemAgent.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds hand this static method to the native Lua runtime as
	/// a callback. Every callback below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEventName(IntPtr L)
	{
		try
		{
			// The count must be exact, so calling from Lua with one argument too many or too few
			// raises a Lua error before SystemAgent is touched.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Int32 o = SystemAgent.GetEventName(arg0);
			// The int result is returned to Lua as a Lua integer; the return value of 1 tells Lua
			// one result is on the stack.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// Turns any C# exception, including failed argument checks, into a Lua error carrying
			// the exception, so the Lua caller sees an ordinary script error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UserMd5(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			string o = SystemAgent.UserMd5(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int nowTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = SystemAgent.nowTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getFpsPingValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = SystemAgent.getFpsPingValue();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int addPingLastTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SystemAgent.addPingLastTime();
			// A void SystemAgent method pushes nothing, so the callback returns 0 and the Lua call
			// yields no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAndroidMoview(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			SystemAgent.PlayAndroidMoview(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyLoadingView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SystemAgent.DestroyLoadingView();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTextureData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.Texture2D o = SystemAgent.GetTextureData();
			// ToLua.Push wraps the Texture2D as a userdata object for Lua, which lets Lua scripts
			// hold and pass it back to C#.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setDesignContentScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// luaL_checknumber returns a double, and the cast drops any fraction toward zero, so
			// 1.9 arrives as 1 and -1.5 arrives as -1.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			SystemAgent.setDesignContentScale(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int screenResolution(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The Vector2 is pushed as a single value rather than as two separate numbers.
			UnityEngine.Vector2 o = SystemAgent.screenResolution();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// luaL_checkboolean insists on a Lua boolean in the third slot; the GameObject checks
			// above reject non-GameObject values in slots 1 and 2.
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
			SystemAgent.SetParent(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetActiveRecursively(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			SystemAgent.SetActiveRecursively(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GCCollect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			SystemAgent.GCCollect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SearchHierarchyForTransform(IntPtr L)
	{
		try
		{
			// No fixed count check here, because this function accepts two argument shapes and has
			// to inspect the stack to choose one.
			int count = LuaDLL.lua_gettop(L);

			// The Transform form is tested first. If the first argument is a Transform, this
			// branch runs; a GameObject falls through to the next test.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.Transform), typeof(string)))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.ToObject(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.Transform o = SystemAgent.SearchHierarchyForTransform(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string)))
			{
				// Reached when slot 1 holds a GameObject and slot 2 a string. The same SystemAgent
				// method name is called with the GameObject overload.
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				UnityEngine.Transform o = SystemAgent.SearchHierarchyForTransform(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other count or type mix, such as one argument or a number in slot 2, raises
				// this Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SystemAgent.SearchHierarchyForTransform");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int setEnableColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// ToVarObject does no type check, so the first argument may be any Lua value, and
			// SystemAgent.setEnableColor receives it as a plain object.
			System.Object arg0 = ToLua.ToVarObject(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
			SystemAgent.setEnableColor(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			// The result is typed as UnityEngine.Object, so Lua receives whatever concrete Unity
			// object SystemAgent returns, wrapped by Push.
			UnityEngine.Object o = SystemAgent.GetChild(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HasChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Boolean o = SystemAgent.HasChild(arg0, arg1);
			// The result reaches Lua as a real Lua boolean, so scripts can test it directly in an
			// if.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWindwosOsVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = SystemAgent.GetWindwosOsVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			SystemAgent.OpenFile(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color1(IntPtr L)
	{
		try
		{
			// Reads the current static value on each access, so Lua always sees the latest color1,
			// including changes made from C#.
			ToLua.Push(L, SystemAgent.color1);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color2(IntPtr L)
	{
		try
		{
			ToLua.Push(L, SystemAgent.color2);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color1(IntPtr L)
	{
		try
		{
			// The assigned value sits in stack slot 2. Unlike the functions above, the setter does
			// no argument count check before converting that value with ToColor.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			SystemAgent.color1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color2(IntPtr L)
	{
		try
		{
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			// Writes straight into the static field, so the new color is visible to every other
			// reader of SystemAgent.color2, in both C# and Lua.
			SystemAgent.color2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
