/*
 * Binds the static JsonAgent API to Lua, so scripts can parse JSON text into SimpleJSON nodes,
 * walk them by index or key, read string values and counts, and build and serialize JSON objects.
 * Register attaches each callback to the JsonAgent class table between BeginClass and EndClass.
 * Each callback reads its arguments from the Lua stack, forwards them to the matching JsonAgent
 * method, pushes the result and returns how many values it pushed. Overloaded methods are resolved
 * by argument count and Lua types, trying each signature in a fixed order. Exceptions become Lua
 * errors through toluaL_exception.
 */
using System;

public class JsonAgentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(JsonAgent), typeof(System.Object), null);
		L.RegFunction("Parse", Parse);
		L.RegFunction("Node", Node);
		L.RegFunction("Value", Value);
		L.RegFunction("Count", Count);
		L.RegFunction("CreateJsonClass", CreateJsonClass);
		L.RegFunction("WriteJsonClass", WriteJsonClass);
		L.RegFunction("JsonClassToString", JsonClassToString);
		L.RegFunction("New", _CreateJsonAgent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateJsonAgent(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// As with GameURL.New, only a call without arguments creates an instance.
			if (count == 0)
			{
				JsonAgent obj = new JsonAgent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: JsonAgent.New");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Parse(IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any call that does not pass exactly one argument, before the
			// string is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			SimpleJSON.JSONNode o;
			o = JsonAgent.Parse(arg0);
			// The parsed root node goes back to Lua as wrapped userdata, ready to be passed to
			// Node, Value or Count.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Node(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The int signature is tried before the string one, so a numeric second argument
			// selects the index form of JsonAgent.Node and a string selects the key form.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SimpleJSON.JSONNode), typeof(int)))
			{
				SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.ToObject(L, 1);
				// lua_tonumber returns a double and the cast truncates toward zero, so an index of
				// 2.7 becomes 2 and -1.5 becomes -1.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				SimpleJSON.JSONNode o;
				o = JsonAgent.Node(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SimpleJSON.JSONNode), typeof(string)))
			{
				SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.ToObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				SimpleJSON.JSONNode o;
				o = JsonAgent.Node(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count or type combination, such as a third argument, ends in a Lua
				// error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: JsonAgent.Node");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Value(IntPtr L)
	{
		try
		{
			// Value requires exactly two arguments: the node, type-checked as a JSONNode, then a
			// key string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(SimpleJSON.JSONNode));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string o;
			o = JsonAgent.Value(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Count(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SimpleJSON.JSONNode arg0 = (SimpleJSON.JSONNode)LuaInterface.ToLua.CheckObject(L, 1, typeof(SimpleJSON.JSONNode));
			int o;
			o = JsonAgent.Count(arg0);
			// The count goes back as a Lua integer, not a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateJsonClass(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Object o;
			o = JsonAgent.CreateJsonClass();
			// CreateJsonClass returns a plain System.Object, so ToLua.Push chooses the Lua
			// representation from the object's runtime type.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteJsonClass(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The third argument picks the overload, checked in the order bool, int, string: true
			// selects the bool write, 5 the int write and "x" the string write. The first argument
			// is typed object, so any Lua value passes there.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(object), typeof(string), typeof(bool)))
			{
				// ToVarObject converts whatever Lua value sits at index 1 into a .NET object for
				// WriteJsonClass.
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				JsonAgent.WriteJsonClass(arg0, arg1, arg2);
				// Writing returns nothing to Lua, so the callback pushes no value and returns 0.
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(object), typeof(string), typeof(int)))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				// The number is truncated to int, so 3.9 arrives as 3.
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				JsonAgent.WriteJsonClass(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(object), typeof(string), typeof(string)))
			{
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				string arg1 = LuaInterface.ToLua.ToString(L, 2);
				string arg2 = LuaInterface.ToLua.ToString(L, 3);
				JsonAgent.WriteJsonClass(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: JsonAgent.WriteJsonClass");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JsonClassToString(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// No type check applies here: any Lua value is converted and passed on, and the string
			// result of JsonClassToString is pushed back.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string o;
			o = JsonAgent.JsonClassToString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
