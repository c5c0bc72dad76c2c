/// <summary>
/// Exposes System.MarshalByRefObject to Lua as a class derived from System.Object, binding its two
/// lifetime-service methods and a __tostring handler, each callback checking for exactly one
/// argument, the object itself.
/// </summary>
public class System_MarshalByRefObjectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.MarshalByRefObject), typeof(System.Object));
		L.RegFunction("GetLifetimeService", new LuaInterface.LuaCSFunction(GetLifetimeService));
		L.RegFunction("InitializeLifetimeService", new LuaInterface.LuaCSFunction(InitializeLifetimeService));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLifetimeService(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.MarshalByRefObject obj = (System.MarshalByRefObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.MarshalByRefObject));
			object o = obj.GetLifetimeService();
			// The result is typed object, so the general Push decides its Lua representation;
			// returning 1 tells Lua one value was pushed.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Any managed exception thrown during the call surfaces to Lua as an error through
			// toluaL_exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitializeLifetimeService(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.MarshalByRefObject obj = (System.MarshalByRefObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.MarshalByRefObject));
			object o = obj.InitializeLifetimeService();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
