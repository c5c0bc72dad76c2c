/*
 * Exposes System.Net.HttpWebResponse to Lua through the ToLua binding layer. Register declares the
 * class with WebResponse as its base and binds three methods, a __tostring metamethod and thirteen
 * properties, of which only Cookies has a setter. Each callback receives the raw Lua state
 * pointer, takes the response object from stack slot 1 and any argument from slot 2, calls the
 * matching .NET member, pushes the result and returns how many values it pushed. Exceptions are
 * caught and passed to toluaL_exception, whose return value the callback returns.
 */
using System;
using LuaInterface;

public class System_Net_HttpWebResponseWrap
{
	public static void Register(LuaState L)
	{
		// WebResponse is named as the parent type of the class being registered.
		L.BeginClass(typeof(System.Net.HttpWebResponse), typeof(System.Net.WebResponse), null);
		L.RegFunction("GetResponseHeader", new LuaCSFunction(GetResponseHeader));
		L.RegFunction("GetResponseStream", new LuaCSFunction(GetResponseStream));
		L.RegFunction("Close", new LuaCSFunction(Close));
		// String conversion is not specific to this type; it goes through the shared
		// ToLua.op_ToString.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter leaves these properties without an assignment callback.
		L.RegVar("CharacterSet", new LuaCSFunction(get_CharacterSet), null);
		L.RegVar("ContentEncoding", new LuaCSFunction(get_ContentEncoding), null);
		L.RegVar("ContentLength", new LuaCSFunction(get_ContentLength), null);
		L.RegVar("ContentType", new LuaCSFunction(get_ContentType), null);
		// Cookies is the one property registered with both a getter and a setter.
		L.RegVar("Cookies", new LuaCSFunction(get_Cookies), new LuaCSFunction(set_Cookies));
		L.RegVar("Headers", new LuaCSFunction(get_Headers), null);
		L.RegVar("LastModified", new LuaCSFunction(get_LastModified), null);
		L.RegVar("Method", new LuaCSFunction(get_Method), null);
		L.RegVar("ProtocolVersion", new LuaCSFunction(get_ProtocolVersion), null);
		L.RegVar("ResponseUri", new LuaCSFunction(get_ResponseUri), null);
		L.RegVar("Server", new LuaCSFunction(get_Server), null);
		L.RegVar("StatusCode", new LuaCSFunction(get_StatusCode), null);
		L.RegVar("StatusDescription", new LuaCSFunction(get_StatusDescription), null);
		// Every RegFunction and RegVar call above must stay between BeginClass and EndClass so it
		// lands on this class.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a native callback, so the AOT runtime can call it
	/// from the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResponseHeader(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the response and the header name. Any other
			// count is rejected before the object is read.
			ToLua.CheckArgsCount(L, 2);
			// Unlike the property getters, methods validate the object's type with CheckObject
			// instead of casting blindly.
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebResponse));
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetResponseHeader(arg0);
			LuaDLL.lua_pushstring(L, o);
			// Returning 1 tells Lua that one value, the header string, was left on the stack.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResponseStream(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebResponse));
			System.IO.Stream o = obj.GetResponseStream();
			// The stream is pushed as an object reference, so Lua code holds the same Stream
			// instance the response returned.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebResponse));
			obj.Close();
			// Close pushes nothing, so the count of returned values is 0.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CharacterSet(IntPtr L)
	{
		// o is declared outside the try block so the catch can tell a nil receiver apart from
		// other failures.
		object o = null;

		try
		{
			// Getters read slot 1 with ToObject and cast it directly. A receiver of the wrong type
			// fails at the cast and reports e.Message. For a nil receiver, the cast of null
			// succeeds and reading CharacterSet throws, so the catch sees o == null and reports
			// "attempt to index CharacterSet on a nil value".
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.CharacterSet;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The custom nil message is chosen only when slot 1 held nil; otherwise the
			// exception's own message is used.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CharacterSet on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContentEncoding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.ContentEncoding;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentEncoding on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContentLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			long ret = obj.ContentLength;
			// The long is pushed with tolua_pushint64, not as a plain Lua number.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentLength on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContentType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.ContentType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ContentType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cookies(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.Net.CookieCollection ret = obj.Cookies;
			// The header collection is pushed by reference, so changes Lua makes through it reach
			// the response's own collection.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Cookies on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Headers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.Net.WebHeaderCollection ret = obj.Headers;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Headers on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastModified(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.DateTime ret = obj.LastModified;
			// DateTime is a struct, so it goes through PushValue rather than PushObject.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LastModified on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Method(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.Method;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProtocolVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.Version ret = obj.ProtocolVersion;
			// ProtocolVersion is a System.Version object and is pushed by reference, not converted
			// to a string.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ProtocolVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResponseUri(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.Uri ret = obj.ResponseUri;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ResponseUri on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Server(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.Server;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Server on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StatusCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			System.Net.HttpStatusCode ret = obj.StatusCode;
			// The HttpStatusCode enum value is pushed through the ToLua.Push overload rather than
			// as a bare integer.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StatusCode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StatusDescription(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			string ret = obj.StatusDescription;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StatusDescription on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Cookies(IntPtr L)
	{
		object o = null;

		try
		{
			// For the setter, slot 1 is the response and slot 2 is the value being assigned.
			o = ToLua.ToObject(L, 1);
			System.Net.HttpWebResponse obj = (System.Net.HttpWebResponse)o;
			// The new value must be a CookieCollection; CheckObject rejects any other type before
			// the assignment happens.
			System.Net.CookieCollection arg0 = (System.Net.CookieCollection)ToLua.CheckObject(L, 2, typeof(System.Net.CookieCollection));
			obj.Cookies = arg0;
			// A setter leaves nothing on the stack, so it returns 0.
			return 0;
		}
		catch(Exception e)
		{
			// A nil receiver produces the same message as the getter, naming Cookies.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Cookies on a nil value" : e.Message);
		}
	}
}
