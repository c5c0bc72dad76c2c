/// <summary>
/// Exposes System.IO.TextReader to Lua as a class whose base is MarshalByRefObject, binding each
/// Lua name to a static callback between BeginClass and EndClass. Each callback takes the reader
/// from stack slot 1, checks the argument count and types, calls the .NET member, pushes any result
/// and returns how many values it pushed. A managed exception inside a callback becomes a Lua error
/// through toluaL_exception and does not cross the native boundary.
/// </summary>
public class System_IO_TextReaderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming MarshalByRefObject as the base mirrors the .NET hierarchy; every registration
		// until EndClass belongs to TextReader.
		L.BeginClass(typeof(System.IO.TextReader), typeof(System.MarshalByRefObject));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("Peek", new LuaInterface.LuaCSFunction(Peek));
		L.RegFunction("Read", new LuaInterface.LuaCSFunction(Read));
		L.RegFunction("ReadBlock", new LuaInterface.LuaCSFunction(ReadBlock));
		L.RegFunction("ReadLine", new LuaInterface.LuaCSFunction(ReadLine));
		L.RegFunction("ReadToEnd", new LuaInterface.LuaCSFunction(ReadToEnd));
		L.RegFunction("Synchronized", new LuaInterface.LuaCSFunction(Synchronized));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Null is read-only: a getter is given and the setter is null, so Lua can read
		// TextReader.Null but has no setter to assign through.
		L.RegVar("Null", new LuaInterface.LuaCSFunction(get_Null), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Peek(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			int o = obj.Peek();
			// Peek does not consume the character, and like Read() it yields -1 when nothing is
			// available, which Lua receives as an ordinary integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Read(System.IntPtr L)
	{
		try
		{
			// Read is overloaded, so the overload is picked from the number of values on the Lua
			// stack instead of one fixed CheckArgsCount.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With one value, the reader alone, the call maps to Read(), which returns the next
			// character code.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.IO.TextReader)))
			{
				System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.ToObject(L, 1);
				int o = obj.Read();
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.IO.TextReader), typeof(char[]), typeof(int), typeof(int)))
			{
				System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.ToObject(L, 1);
				char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
				// CheckTypes already accepted slots 3 and 4 as numbers, so plain lua_tonumber
				// suffices; the cast drops any fraction, so 2.9 becomes 2.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				int o = obj.Read(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Any other count or type mix, such as two or three arguments, ends in this Lua
				// error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.TextReader.Read");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBlock(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			char[] arg0 = LuaInterface.ToLua.CheckCharBuffer(L, 2);
			// ReadBlock has a single overload, so each number is checked here with
			// luaL_checknumber before being truncated to int.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int o = obj.ReadBlock(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			string o = obj.ReadLine();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadToEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader obj = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			string o = obj.ReadToEnd();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Synchronized(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.TextReader arg0 = (System.IO.TextReader)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.TextReader));
			// Synchronized is static, so the reader arrives as a plain argument and is not used as
			// a receiver; the wrapper it returns is pushed back to Lua.
			System.IO.TextReader o = System.IO.TextReader.Synchronized(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Null(System.IntPtr L)
	{
		try
		{
			// No argument is read; the shared TextReader.Null instance is pushed each time the
			// property is read.
			LuaInterface.ToLua.PushObject(L, System.IO.TextReader.Null);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
