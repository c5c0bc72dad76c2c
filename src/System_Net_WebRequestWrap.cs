/// <summary>
/// Exposes System.Net.WebRequest to Lua scripts by registering a Lua class whose functions and
/// properties forward to the .NET type. Register must run once against a LuaState; each later Lua
/// call lands in one of the static callbacks, which read arguments from the Lua stack, call
/// WebRequest and push any result back. Each callback returns how many values it left on the stack.
/// Failures inside the try blocks are turned into Lua errors by toluaL_exception instead of
/// crossing back into native code. Asynchronous use needs a Begin call first and then its matching
/// End call with the returned IAsyncResult.
/// </summary>
public class System_Net_WebRequestWrap
{
	/// <summary>
	/// Registration must happen between BeginClass and EndClass, because every RegFunction and
	/// RegVar call here adds to the class opened by BeginClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares MarshalByRefObject as the base type, so members not found on this class can be
		// looked up on that base's registration.
		L.BeginClass(typeof(System.Net.WebRequest), typeof(System.MarshalByRefObject), null);
		L.RegFunction("Abort", new LuaInterface.LuaCSFunction(Abort));
		L.RegFunction("BeginGetRequestStream", new LuaInterface.LuaCSFunction(BeginGetRequestStream));
		L.RegFunction("BeginGetResponse", new LuaInterface.LuaCSFunction(BeginGetResponse));
		L.RegFunction("Create", new LuaInterface.LuaCSFunction(Create));
		L.RegFunction("CreateDefault", new LuaInterface.LuaCSFunction(CreateDefault));
		L.RegFunction("EndGetRequestStream", new LuaInterface.LuaCSFunction(EndGetRequestStream));
		L.RegFunction("EndGetResponse", new LuaInterface.LuaCSFunction(EndGetResponse));
		L.RegFunction("GetRequestStream", new LuaInterface.LuaCSFunction(GetRequestStream));
		L.RegFunction("GetResponse", new LuaInterface.LuaCSFunction(GetResponse));
		L.RegFunction("RegisterPrefix", new LuaInterface.LuaCSFunction(RegisterPrefix));
		// Lua's tostring on a request goes to the shared op_ToString helper instead of a callback
		// in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("AuthenticationLevel", new LuaInterface.LuaCSFunction(get_AuthenticationLevel), new LuaInterface.LuaCSFunction(set_AuthenticationLevel));
		L.RegVar("CachePolicy", new LuaInterface.LuaCSFunction(get_CachePolicy), new LuaInterface.LuaCSFunction(set_CachePolicy));
		L.RegVar("ConnectionGroupName", new LuaInterface.LuaCSFunction(get_ConnectionGroupName), new LuaInterface.LuaCSFunction(set_ConnectionGroupName));
		L.RegVar("ContentLength", new LuaInterface.LuaCSFunction(get_ContentLength), new LuaInterface.LuaCSFunction(set_ContentLength));
		L.RegVar("ContentType", new LuaInterface.LuaCSFunction(get_ContentType), new LuaInterface.LuaCSFunction(set_ContentType));
		L.RegVar("Credentials", new LuaInterface.LuaCSFunction(get_Credentials), new LuaInterface.LuaCSFunction(set_Credentials));
		L.RegVar("DefaultCachePolicy", new LuaInterface.LuaCSFunction(get_DefaultCachePolicy), new LuaInterface.LuaCSFunction(set_DefaultCachePolicy));
		L.RegVar("Headers", new LuaInterface.LuaCSFunction(get_Headers), new LuaInterface.LuaCSFunction(set_Headers));
		L.RegVar("ImpersonationLevel", new LuaInterface.LuaCSFunction(get_ImpersonationLevel), new LuaInterface.LuaCSFunction(set_ImpersonationLevel));
		L.RegVar("Method", new LuaInterface.LuaCSFunction(get_Method), new LuaInterface.LuaCSFunction(set_Method));
		L.RegVar("PreAuthenticate", new LuaInterface.LuaCSFunction(get_PreAuthenticate), new LuaInterface.LuaCSFunction(set_PreAuthenticate));
		L.RegVar("Proxy", new LuaInterface.LuaCSFunction(get_Proxy), new LuaInterface.LuaCSFunction(set_Proxy));
		// Passing null as the setter makes RequestUri read-only from Lua, while every other
		// property here gets both a getter and a setter.
		L.RegVar("RequestUri", new LuaInterface.LuaCSFunction(get_RequestUri), null);
		L.RegVar("Timeout", new LuaInterface.LuaCSFunction(get_Timeout), new LuaInterface.LuaCSFunction(set_Timeout));
		L.RegVar("UseDefaultCredentials", new LuaInterface.LuaCSFunction(get_UseDefaultCredentials), new LuaInterface.LuaCSFunction(set_UseDefaultCredentials));
		L.RegVar("DefaultWebProxy", new LuaInterface.LuaCSFunction(get_DefaultWebProxy), new LuaInterface.LuaCSFunction(set_DefaultWebProxy));
		// Closes the class that BeginClass opened; registering further members after this point
		// would not attach them to WebRequest.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code can call. This matters on
	/// ahead-of-time platforms, and every callback below carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Abort(System.IntPtr L)
	{
		try
		{
			// Slot 1 is the request itself, so a Lua call such as req:Abort() counts as exactly
			// one argument. Any extra argument raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			obj.Abort();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Starts an asynchronous request-stream fetch. Lua gets back an IAsyncResult, which must later
	/// go to EndGetRequestStream on the same request.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BeginGetRequestStream(System.IntPtr L)
	{
		try
		{
			// Three slots: the request, the callback, and a state object.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			System.AsyncCallback arg0 = null;
			// The type of slot 2 decides how the callback is built, so a plain Lua function and a
			// callback object already held from .NET both work.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // Anything that is not a Lua function must already be an AsyncCallback object.
				 // Otherwise CheckObject raises a Lua argument error.
				 arg0 = (System.AsyncCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.AsyncCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function in an AsyncCallback delegate, so .NET can
				// call back into Lua when the operation completes.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.AsyncCallback), func) as System.AsyncCallback;
			}

			// ToVarObject takes whatever Lua value sits in slot 3 with no type check. It becomes
			// the state object that WebRequest stores in the IAsyncResult.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			System.IAsyncResult o = obj.BeginGetRequestStream(arg0,arg1);
			// The IAsyncResult is pushed as a .NET object, and it is the handle Lua must keep for
			// the matching End call.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument handling as BeginGetRequestStream, but it starts an asynchronous response
	/// fetch. The result must be passed to EndGetResponse.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BeginGetResponse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			System.AsyncCallback arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function value in slot 2 must be an AsyncCallback object, or the call
				 // fails with a Lua argument error.
				 arg0 = (System.AsyncCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.AsyncCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.AsyncCallback), func) as System.AsyncCallback;
			}

			// The state value is taken as-is from slot 3 and travels with the IAsyncResult.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			System.IAsyncResult o = obj.BeginGetResponse(arg0,arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, because a static call has no self slot.
			// Create(uri) therefore counts as 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes only tests the slot, so the value is read with the unchecked ToObject
			// once the branch has been chosen.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Uri)))
			{
				System.Uri arg0 = (System.Uri)LuaInterface.ToLua.ToObject(L, 1);
				System.Net.WebRequest o = System.Net.WebRequest.Create(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				// The string form leaves parsing to WebRequest.Create, so a malformed address
				// surfaces as a .NET exception and becomes a Lua error in the catch block.
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				System.Net.WebRequest o = System.Net.WebRequest.Create(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			// Reached for zero arguments, more than one, or a single value that is neither a Uri
			// nor a string, such as a number.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Net.WebRequest.Create");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike Create, this static function accepts only a Uri object, not a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateDefault(System.IntPtr L)
	{
		try
		{
			// Static call, so the single counted argument is the Uri itself.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Uri arg0 = (System.Uri)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Uri));
			System.Net.WebRequest o = System.Net.WebRequest.CreateDefault(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Completes a request-stream fetch started by BeginGetRequestStream and pushes the resulting
	/// Stream.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EndGetRequestStream(System.IntPtr L)
	{
		try
		{
			// Slot 1 is the request and slot 2 the IAsyncResult returned by the Begin call.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			// Slot 2 must hold an IAsyncResult object. Any other value raises an argument error
			// before EndGetRequestStream runs.
			System.IAsyncResult arg0 = (System.IAsyncResult)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.IAsyncResult));
			System.IO.Stream o = obj.EndGetRequestStream(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Completes a BeginGetResponse call and pushes the WebResponse. Errors raised while waiting
	/// for or reading the response are reported to Lua as errors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EndGetResponse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			System.IAsyncResult arg0 = (System.IAsyncResult)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.IAsyncResult));
			System.Net.WebResponse o = obj.EndGetResponse(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Blocking counterpart of the Begin/End request-stream pair; it takes only the request.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetRequestStream(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			System.IO.Stream o = obj.GetRequestStream();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Blocking fetch of the response. Lua waits until WebRequest.GetResponse returns or throws.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetResponse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.WebRequest));
			System.Net.WebResponse o = obj.GetResponse();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static function that maps a URI prefix to a creator object for later Create calls. It pushes
	/// WebRequest's boolean result back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterPrefix(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckString raises a Lua argument error when slot 1 does not hold a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Net.IWebRequestCreate arg1 = (System.Net.IWebRequestCreate)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.IWebRequestCreate));
			bool o = System.Net.WebRequest.RegisterPrefix(arg0,arg1);
			// The .NET bool becomes a Lua boolean, so scripts can test the result directly.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getters share one pattern: slot 1 is read without a type check, then cast to
	/// WebRequest inside the try block.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AuthenticationLevel(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can tell a nil receiver from other
		// failures.
		object o = null;

		try
		{
			// ToObject performs no type check, so a wrong receiver type shows up as an
			// InvalidCastException on the next line.
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			System.Net.Security.AuthenticationLevel ret = obj.AuthenticationLevel;
			// The enum is pushed with ToLua.Push, unlike reference-typed properties, which use
			// PushObject.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// When slot 1 was nil, the error reads like Lua's own message for indexing nil;
			// otherwise the .NET exception message is passed through.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AuthenticationLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reference-typed getter: the policy object is pushed with PushObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CachePolicy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			System.Net.Cache.RequestCachePolicy ret = obj.CachePolicy;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CachePolicy on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConnectionGroupName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			string ret = obj.ConnectionGroupName;
			// A .NET string is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ConnectionGroupName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContentLength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			long ret = obj.ContentLength;
			// ContentLength is a 64-bit value, so it goes through tolua_pushint64 rather than the
			// integer push used for Timeout.
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentLength on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContentType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			string ret = obj.ContentType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Credentials(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// The credentials object is handed to Lua with PushObject.
			System.Net.ICredentials ret = obj.Credentials;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Credentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static property getter: it reads nothing from the stack and pushes
	/// WebRequest.DefaultCachePolicy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultCachePolicy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, System.Net.WebRequest.DefaultCachePolicy);
			return 1;
		}
		catch(System.Exception e)
		{
			// No receiver is involved, so there is no nil-specific message; the exception is
			// reported as it is.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Headers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// The header collection is pushed with PushObject.
			System.Net.WebHeaderCollection ret = obj.Headers;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Headers on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ImpersonationLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			System.Security.Principal.TokenImpersonationLevel ret = obj.ImpersonationLevel;
			// Enum value, pushed with ToLua.Push like AuthenticationLevel.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ImpersonationLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Method(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			string ret = obj.Method;
			// Method is a string property, pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreAuthenticate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			bool ret = obj.PreAuthenticate;
			// The bool is pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreAuthenticate on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Proxy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// The proxy is pushed with PushObject.
			System.Net.IWebProxy ret = obj.Proxy;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Proxy on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RequestUri(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Getter for the only read-only property in this class; no setter exists for it.
			System.Uri ret = obj.RequestUri;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RequestUri on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Timeout(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			int ret = obj.Timeout;
			// Timeout is an int, pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Timeout on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UseDefaultCredentials(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// The bool is pushed as a Lua boolean.
			bool ret = obj.UseDefaultCredentials;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UseDefaultCredentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static getter for the process-wide default proxy; like the DefaultCachePolicy getter, it
	/// ignores the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DefaultWebProxy(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, System.Net.WebRequest.DefaultWebProxy);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setters read the receiver from slot 1 and the new value from slot 2, and push nothing back,
	/// so they return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AuthenticationLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// CheckObject verifies that slot 2 holds an AuthenticationLevel value before the cast,
			// so a wrong type fails with an argument error.
			System.Net.Security.AuthenticationLevel arg0 = (System.Net.Security.AuthenticationLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.Security.AuthenticationLevel));
			obj.AuthenticationLevel = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AuthenticationLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CachePolicy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold a RequestCachePolicy object, or CheckObject raises a Lua argument
			// error.
			System.Net.Cache.RequestCachePolicy arg0 = (System.Net.Cache.RequestCachePolicy)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.Cache.RequestCachePolicy));
			obj.CachePolicy = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CachePolicy on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ConnectionGroupName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// CheckString raises a Lua argument error when slot 2 does not hold a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ConnectionGroupName = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ConnectionGroupName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContentLength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// tolua_checkint64 reads slot 2 as a 64-bit integer to match ContentLength's long
			// type.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.ContentLength = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentLength on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContentType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ContentType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentType on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Credentials(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold an ICredentials object.
			System.Net.ICredentials arg0 = (System.Net.ICredentials)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.ICredentials));
			obj.Credentials = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Credentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static property setter: the new value is read from slot 2 and slot 1 is not used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DefaultCachePolicy(System.IntPtr L)
	{
		try
		{
			// Slot 2 must hold a RequestCachePolicy object. Assigning it changes
			// WebRequest.DefaultCachePolicy for the whole process, not for one request.
			System.Net.Cache.RequestCachePolicy arg0 = (System.Net.Cache.RequestCachePolicy)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.Cache.RequestCachePolicy));
			System.Net.WebRequest.DefaultCachePolicy = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Headers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold a WebHeaderCollection object.
			System.Net.WebHeaderCollection arg0 = (System.Net.WebHeaderCollection)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.WebHeaderCollection));
			obj.Headers = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Headers on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ImpersonationLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold a TokenImpersonationLevel value, checked by CheckObject.
			System.Security.Principal.TokenImpersonationLevel arg0 = (System.Security.Principal.TokenImpersonationLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Security.Principal.TokenImpersonationLevel));
			obj.ImpersonationLevel = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ImpersonationLevel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Method(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold a string.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Method = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreAuthenticate(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// luaL_checkboolean reads slot 2 as a boolean for the assignment.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PreAuthenticate = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreAuthenticate on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Proxy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 must hold an IWebProxy object.
			System.Net.IWebProxy arg0 = (System.Net.IWebProxy)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.IWebProxy));
			obj.Proxy = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Proxy on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Timeout(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// luaL_checknumber returns a double, and the cast to int drops the fractional part:
			// 1500.9 becomes 1500 before it is assigned.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Timeout = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Timeout on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UseDefaultCredentials(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.WebRequest obj = (System.Net.WebRequest)o;
			// Slot 2 is read as a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UseDefaultCredentials = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UseDefaultCredentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Static setter for the process-wide default proxy; it follows the same slot rule as
	/// set_DefaultCachePolicy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DefaultWebProxy(System.IntPtr L)
	{
		try
		{
			// Slot 2 must hold an IWebProxy object. The assignment affects
			// WebRequest.DefaultWebProxy for the whole process.
			System.Net.IWebProxy arg0 = (System.Net.IWebProxy)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.IWebProxy));
			System.Net.WebRequest.DefaultWebProxy = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
