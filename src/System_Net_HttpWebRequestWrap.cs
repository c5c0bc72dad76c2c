/// <summary>
/// Exposes System.Net.HttpWebRequest to Lua through a tolua LuaState. Register binds Lua-visible
/// method and property names to the static callbacks below. Each callback reads the request from
/// Lua stack slot 1 and any arguments from the following slots, converts them to .NET types, and
/// calls the matching HttpWebRequest member. It then pushes any result and returns how many values
/// it pushed. Every callback catches exceptions and hands them to toluaL_exception. Asynchronous
/// work is split into a Begin call, which pushes an IAsyncResult, and an End call, which takes that
/// IAsyncResult back from the script.
/// </summary>
public class System_Net_HttpWebRequestWrap
{
	/// <summary>
	/// Builds the Lua class table for HttpWebRequest. It has to run against the state before any
	/// script indexes these names, because the callbacks are reachable only through the entries
	/// registered here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class and names WebRequest as its base type. Every RegFunction and RegVar call
		// below attaches to this open class, so those calls must stay between BeginClass and
		// EndClass.
		L.BeginClass (typeof(System.Net.HttpWebRequest), typeof(System.Net.WebRequest));
		// Each method name maps to exactly one callback. AddRange's single callback picks among
		// four .NET overloads itself, by inspecting the Lua arguments at run time.
		L.RegFunction ("AddRange", new LuaInterface.LuaCSFunction(AddRange));
		L.RegFunction ("BeginGetRequestStream", new LuaInterface.LuaCSFunction(BeginGetRequestStream));
		L.RegFunction ("EndGetRequestStream", new LuaInterface.LuaCSFunction(EndGetRequestStream));
		L.RegFunction ("GetRequestStream", new LuaInterface.LuaCSFunction(GetRequestStream));
		L.RegFunction ("BeginGetResponse", new LuaInterface.LuaCSFunction(BeginGetResponse));
		L.RegFunction ("EndGetResponse", new LuaInterface.LuaCSFunction(EndGetResponse));
		L.RegFunction ("GetResponse", new LuaInterface.LuaCSFunction(GetResponse));
		L.RegFunction ("Abort", new LuaInterface.LuaCSFunction(Abort));
		// Binds the __tostring metamethod to the shared op_ToString helper, so calling tostring on
		// a request from Lua goes through that helper rather than a callback in this class.
		L.RegFunction ("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so a script can both read and assign the property
		// as a field, for example req.Accept = "text/html".
		L.RegVar ("Accept", new LuaInterface.LuaCSFunction(get_Accept), new LuaInterface.LuaCSFunction(set_Accept));
		// A null setter registers the property as get-only from Lua. In this list that applies to
		// Address, HaveResponse, RequestUri and ServicePoint.
		L.RegVar ("Address", new LuaInterface.LuaCSFunction(get_Address), null);
		L.RegVar ("AllowAutoRedirect", new LuaInterface.LuaCSFunction(get_AllowAutoRedirect), new LuaInterface.LuaCSFunction(set_AllowAutoRedirect));
		L.RegVar ("AllowWriteStreamBuffering", new LuaInterface.LuaCSFunction(get_AllowWriteStreamBuffering), new LuaInterface.LuaCSFunction(set_AllowWriteStreamBuffering));
		L.RegVar ("AutomaticDecompression", new LuaInterface.LuaCSFunction(get_AutomaticDecompression), new LuaInterface.LuaCSFunction(set_AutomaticDecompression));
		L.RegVar ("ClientCertificates", new LuaInterface.LuaCSFunction(get_ClientCertificates), new LuaInterface.LuaCSFunction(set_ClientCertificates));
		L.RegVar ("Connection", new LuaInterface.LuaCSFunction(get_Connection), new LuaInterface.LuaCSFunction(set_Connection));
		L.RegVar ("ConnectionGroupName", new LuaInterface.LuaCSFunction(get_ConnectionGroupName), new LuaInterface.LuaCSFunction(set_ConnectionGroupName));
		L.RegVar ("ContentLength", new LuaInterface.LuaCSFunction(get_ContentLength), new LuaInterface.LuaCSFunction(set_ContentLength));
		L.RegVar ("ContentType", new LuaInterface.LuaCSFunction(get_ContentType), new LuaInterface.LuaCSFunction(set_ContentType));
		L.RegVar ("ContinueDelegate", new LuaInterface.LuaCSFunction(get_ContinueDelegate), new LuaInterface.LuaCSFunction(set_ContinueDelegate));
		L.RegVar ("CookieContainer", new LuaInterface.LuaCSFunction(get_CookieContainer), new LuaInterface.LuaCSFunction(set_CookieContainer));
		L.RegVar ("Credentials", new LuaInterface.LuaCSFunction(get_Credentials), new LuaInterface.LuaCSFunction(set_Credentials));
		L.RegVar ("Expect", new LuaInterface.LuaCSFunction(get_Expect), new LuaInterface.LuaCSFunction(set_Expect));
		L.RegVar ("HaveResponse", new LuaInterface.LuaCSFunction(get_HaveResponse), null);
		L.RegVar ("Headers", new LuaInterface.LuaCSFunction(get_Headers), new LuaInterface.LuaCSFunction(set_Headers));
		L.RegVar ("IfModifiedSince", new LuaInterface.LuaCSFunction(get_IfModifiedSince), new LuaInterface.LuaCSFunction(set_IfModifiedSince));
		L.RegVar ("KeepAlive", new LuaInterface.LuaCSFunction(get_KeepAlive), new LuaInterface.LuaCSFunction(set_KeepAlive));
		L.RegVar ("MaximumAutomaticRedirections", new LuaInterface.LuaCSFunction(get_MaximumAutomaticRedirections), new LuaInterface.LuaCSFunction(set_MaximumAutomaticRedirections));
		L.RegVar ("ReadWriteTimeout", new LuaInterface.LuaCSFunction(get_ReadWriteTimeout), new LuaInterface.LuaCSFunction(set_ReadWriteTimeout));
		L.RegVar ("MediaType", new LuaInterface.LuaCSFunction(get_MediaType), new LuaInterface.LuaCSFunction(set_MediaType));
		L.RegVar ("Method", new LuaInterface.LuaCSFunction(get_Method), new LuaInterface.LuaCSFunction(set_Method));
		L.RegVar ("Pipelined", new LuaInterface.LuaCSFunction(get_Pipelined), new LuaInterface.LuaCSFunction(set_Pipelined));
		L.RegVar ("PreAuthenticate", new LuaInterface.LuaCSFunction(get_PreAuthenticate), new LuaInterface.LuaCSFunction(set_PreAuthenticate));
		L.RegVar ("ProtocolVersion", new LuaInterface.LuaCSFunction(get_ProtocolVersion), new LuaInterface.LuaCSFunction(set_ProtocolVersion));
		L.RegVar ("Proxy", new LuaInterface.LuaCSFunction(get_Proxy), new LuaInterface.LuaCSFunction(set_Proxy));
		L.RegVar ("Referer", new LuaInterface.LuaCSFunction(get_Referer), new LuaInterface.LuaCSFunction(set_Referer));
		L.RegVar ("RequestUri", new LuaInterface.LuaCSFunction(get_RequestUri), null);
		L.RegVar ("SendChunked", new LuaInterface.LuaCSFunction(get_SendChunked), new LuaInterface.LuaCSFunction(set_SendChunked));
		L.RegVar ("ServicePoint", new LuaInterface.LuaCSFunction(get_ServicePoint), null);
		L.RegVar ("Timeout", new LuaInterface.LuaCSFunction(get_Timeout), new LuaInterface.LuaCSFunction(set_Timeout));
		L.RegVar ("TransferEncoding", new LuaInterface.LuaCSFunction(get_TransferEncoding), new LuaInterface.LuaCSFunction(set_TransferEncoding));
		L.RegVar ("UseDefaultCredentials", new LuaInterface.LuaCSFunction(get_UseDefaultCredentials), new LuaInterface.LuaCSFunction(set_UseDefaultCredentials));
		L.RegVar ("UserAgent", new LuaInterface.LuaCSFunction(get_UserAgent), new LuaInterface.LuaCSFunction(set_UserAgent));
		L.RegVar ("UnsafeAuthenticatedConnectionSharing", new LuaInterface.LuaCSFunction(get_UnsafeAuthenticatedConnectionSharing), new LuaInterface.LuaCSFunction(set_UnsafeAuthenticatedConnectionSharing));
		// Closes the class opened by BeginClass. Registrations added after this line would no
		// longer attach to HttpWebRequest.
		L.EndClass ();
	}

	/// <summary>
	/// Chooses an AddRange overload from the argument count and the argument types, because Lua has
	/// no overloading of its own. The first branch whose count and types both match wins, and
	/// nothing is tried after it. If no branch matches, the callback raises a Lua error naming the
	/// method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddRange (System.IntPtr L)
	{
		try {
			// The count includes the request itself in slot 1. So req:AddRange(500) gives a count
			// of 2, which is one real argument.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One number: calls the single-int AddRange overload.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Net.HttpWebRequest), typeof(int))){
				System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.ToObject(L, 1);
				// Lua numbers arrive as doubles, and the cast to int truncates toward zero, so 2.9
				// becomes 2. Values outside the int range have no defined result under an
				// unchecked C# cast.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.AddRange(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Net.HttpWebRequest), typeof(string), typeof(int))){
				// A string followed by one number. With three stack values, this string-and-int
				// form is tested before the int-and-int form below.
				System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.AddRange(arg0,arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Net.HttpWebRequest), typeof(int), typeof(int))){
				// Two numbers, as in req:AddRange(0, 1023). The count is 3, and this form is
				// reached only after the string-and-int check above has failed.
				System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.AddRange(arg0,arg1);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Net.HttpWebRequest), typeof(string), typeof(int), typeof(int))){
				// A string followed by two numbers, forwarded to the three-argument AddRange
				// overload.
				System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				obj.AddRange(arg0,arg1,arg2);
				return 0;
			}
			// Reached when no branch matched, for example when there are five stack values or a
			// table is passed where a number is expected.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.Net.HttpWebRequest.AddRange");
		}
		catch(System.Exception e) {
			// Converts any exception raised while dispatching, including exceptions from AddRange
			// itself, into a Lua error through the library's exception helper.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Starts an asynchronous request-stream call. Stack slots are: 1 the request, 2 the callback,
	/// 3 the state object. It pushes one IAsyncResult, which the script must later pass to
	/// EndGetRequestStream to obtain the stream.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeginGetRequestStream (System.IntPtr L)
	{
		try {
			// Exactly three stack values are required. A script that wants no state still has to
			// pass a third value, such as nil.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			System.AsyncCallback arg0=null;
			// The callback slot accepts two shapes: a plain Lua function, or a value that is
			// already an AsyncCallback delegate.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function has to check out as an AsyncCallback object.
				 // Any other type fails here and ends in the catch block.
				 arg0 = (System.AsyncCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.AsyncCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// A Lua function is wrapped by DelegateFactory into an AsyncCallback, so .NET can
				// invoke the script function when the operation completes.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.AsyncCallback), func) as System.AsyncCallback;
			}

			// ToVarObject takes whatever Lua value is in slot 3 as the state object. It is not
			// type-checked.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			System.IAsyncResult o = obj.BeginGetRequestStream(arg0,arg1);
			// Pushes the IAsyncResult as a userdata object; the script holds it until it calls
			// EndGetRequestStream.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Completes a BeginGetRequestStream call. Slot 2 must hold the IAsyncResult that was pushed by
	/// that call, and the callback pushes the resulting Stream.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EndGetRequestStream (System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			// CheckObject rejects anything in slot 2 that is not an IAsyncResult before the End
			// call is made.
			System.IAsyncResult arg0 = (System.IAsyncResult)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.IAsyncResult));
			System.IO.Stream o = obj.EndGetRequestStream(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Synchronous counterpart of the Begin/End request-stream pair. It takes only the request and
	/// pushes the Stream that GetRequestStream returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRequestStream (System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			System.IO.Stream o = obj.GetRequestStream();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Starts an asynchronous response call. It takes the same three slots as
	/// BeginGetRequestStream: the request, a callback given as a Lua function or an AsyncCallback,
	/// and a state value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeginGetResponse (System.IntPtr L)
	{
		try {
			// Exactly three stack values are required: the request, the callback and the state.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			System.AsyncCallback arg0=null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// The callback slot takes either a Lua function or a value that already is an
			// AsyncCallback delegate.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.AsyncCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.AsyncCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// Wraps the Lua function so that the completion callback calls back into the
				// script.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.AsyncCallback), func) as System.AsyncCallback;
			}

			// The state value is taken untyped from slot 3.
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			System.IAsyncResult o = obj.BeginGetResponse(arg0,arg1);
			// The pushed IAsyncResult is what EndGetResponse expects in its second slot.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Finishes a BeginGetResponse call and pushes the WebResponse. The response is pushed under
	/// its declared WebResponse type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EndGetResponse (System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			// Slot 2 must be the IAsyncResult returned earlier by BeginGetResponse.
			System.IAsyncResult arg0 = (System.IAsyncResult)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.IAsyncResult));
			System.Net.WebResponse o = obj.EndGetResponse(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Blocking form of the response call. It takes the request alone and pushes the WebResponse
	/// that GetResponse returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetResponse (System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			System.Net.WebResponse o = obj.GetResponse();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Abort on the request. Nothing is pushed, so it returns 0, and any exception becomes a
	/// Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Abort (System.IntPtr L)
	{
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Net.HttpWebRequest));
			obj.Abort();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern shared by every property below. The receiver is read with ToObject rather
	/// than CheckObject, and o is declared outside the try block so the catch can inspect it. With
	/// a nil receiver, the cast yields null and the property read throws. The catch then reports
	/// "attempt to index Accept on a nil value" instead of the raw message. A receiver of the wrong
	/// type fails at the cast while o is not null, so the exception's own message is kept.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Accept(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.Accept;
			// String results are pushed as Lua strings.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Accept on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; returns the Uri as a userdata object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Address(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Uri ret = obj.Address;
			// Reference-type results are pushed with PushObject.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Address on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Boolean properties are pushed as Lua booleans.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AllowAutoRedirect(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.AllowAutoRedirect;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AllowAutoRedirect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads AllowWriteStreamBuffering and pushes it as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AllowWriteStreamBuffering(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.AllowWriteStreamBuffering;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AllowWriteStreamBuffering on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the DecompressionMethods enum value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutomaticDecompression(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.DecompressionMethods ret = obj.AutomaticDecompression;
			// Enums go through the generic Push overload rather than being pushed as plain
			// numbers.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AutomaticDecompression on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the certificate collection object. Changes a script makes to the pushed collection
	/// act on the object the request returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ClientCertificates(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Security.Cryptography.X509Certificates.X509CertificateCollection ret = obj.ClientCertificates;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ClientCertificates on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the Connection header string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Connection(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.Connection;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Connection on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads ConnectionGroupName as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConnectionGroupName(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.ConnectionGroupName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ConnectionGroupName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// ContentLength is a long.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContentLength(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			long ret = obj.ContentLength;
			// tolua_pushint64 is used rather than a plain number push, so the 64-bit value is not
			// squeezed into a double.
			LuaInterface.LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContentLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads ContentType as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContentType(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.ContentType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContentType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the HttpContinueDelegate, which may be one built earlier from a Lua function by
	/// set_ContinueDelegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ContinueDelegate(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.HttpContinueDelegate ret = obj.ContinueDelegate;
			// Delegates use the typed Push overload.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContinueDelegate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the request's CookieContainer object, which may be shared between requests when a
	/// script assigns the same container to several of them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CookieContainer(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.CookieContainer ret = obj.CookieContainer;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index CookieContainer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the ICredentials object under its interface type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Credentials(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.ICredentials ret = obj.Credentials;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Credentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the Expect header string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Expect(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.Expect;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Expect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only; reports HaveResponse as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HaveResponse(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.HaveResponse;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index HaveResponse on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the WebHeaderCollection. Edits a script makes to the pushed collection apply to the
	/// object the request returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Headers(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.WebHeaderCollection ret = obj.Headers;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Headers on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// IfModifiedSince is a DateTime struct.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IfModifiedSince(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.DateTime ret = obj.IfModifiedSince;
			// Structs go through PushValue instead of PushObject.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index IfModifiedSince on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads KeepAlive as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_KeepAlive(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.KeepAlive;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index KeepAlive on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// int properties are pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MaximumAutomaticRedirections(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int ret = obj.MaximumAutomaticRedirections;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index MaximumAutomaticRedirections on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// ReadWriteTimeout is pushed with lua_pushinteger, in the same units that .NET uses for the
	/// property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReadWriteTimeout(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int ret = obj.ReadWriteTimeout;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ReadWriteTimeout on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MediaType as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MediaType(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.MediaType;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index MediaType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the HTTP method string, such as GET.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Method(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.Method;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Pipelined as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Pipelined(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.Pipelined;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Pipelined on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PreAuthenticate as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PreAuthenticate(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.PreAuthenticate;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index PreAuthenticate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the System.Version object for ProtocolVersion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ProtocolVersion(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Version ret = obj.ProtocolVersion;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ProtocolVersion on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the IWebProxy object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Proxy(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.IWebProxy ret = obj.Proxy;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Proxy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the Referer header string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Referer(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.Referer;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Referer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; pushes the RequestUri Uri object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RequestUri(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Uri ret = obj.RequestUri;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index RequestUri on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads SendChunked as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SendChunked(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.SendChunked;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index SendChunked on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua; pushes the ServicePoint object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ServicePoint(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.ServicePoint ret = obj.ServicePoint;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ServicePoint on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Timeout as an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Timeout(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int ret = obj.Timeout;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Timeout on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the TransferEncoding string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TransferEncoding(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.TransferEncoding;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index TransferEncoding on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads UseDefaultCredentials as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UseDefaultCredentials(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.UseDefaultCredentials;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UseDefaultCredentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the UserAgent string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UserAgent(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string ret = obj.UserAgent;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UserAgent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads UnsafeAuthenticatedConnectionSharing as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UnsafeAuthenticatedConnectionSharing(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool ret = obj.UnsafeAuthenticatedConnectionSharing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UnsafeAuthenticatedConnectionSharing on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter pattern shared by every setter below. Slot 1 is the receiver, read with ToObject so
	/// that a nil receiver produces the "attempt to index" message. Slot 2 is the new value,
	/// checked for its type before assignment. Setters push nothing and return 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Accept(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			// CheckString validates slot 2 as a string before it is assigned.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Accept = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Accept on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checkboolean validates slot 2 as a boolean and rejects other types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AllowAutoRedirect(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AllowAutoRedirect = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AllowAutoRedirect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns AllowWriteStreamBuffering from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AllowWriteStreamBuffering(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AllowWriteStreamBuffering = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AllowWriteStreamBuffering on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The enum value is obtained through CheckObject with the DecompressionMethods type and then
	/// unboxed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AutomaticDecompression(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.DecompressionMethods arg0 = (System.Net.DecompressionMethods)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.DecompressionMethods));
			obj.AutomaticDecompression = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index AutomaticDecompression on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the request's certificate collection with the object in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ClientCertificates(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Security.Cryptography.X509Certificates.X509CertificateCollection arg0 = (System.Security.Cryptography.X509Certificates.X509CertificateCollection)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Security.Cryptography.X509Certificates.X509CertificateCollection));
			obj.ClientCertificates = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ClientCertificates on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the Connection header from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Connection(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Connection = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Connection on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns ConnectionGroupName from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ConnectionGroupName(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ConnectionGroupName = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ConnectionGroupName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// tolua_checkint64 reads the length as a full 64-bit value, matching the pushint64 used by the
	/// getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContentLength(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.ContentLength = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContentLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns ContentType from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContentType(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ContentType = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContentType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Accepts either a Lua function or an existing HttpContinueDelegate, using the same branching
	/// as the Begin methods.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ContinueDelegate(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.HttpContinueDelegate arg0=null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a function must check out as an HttpContinueDelegate
				 // object.
				 arg0 = (System.Net.HttpContinueDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.HttpContinueDelegate));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// A Lua function is wrapped by DelegateFactory into an HttpContinueDelegate before
				// it is assigned.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Net.HttpContinueDelegate), func) as System.Net.HttpContinueDelegate;
			}

			obj.ContinueDelegate = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ContinueDelegate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns a CookieContainer object checked by type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CookieContainer(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.CookieContainer arg0 = (System.Net.CookieContainer)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.CookieContainer));
			obj.CookieContainer = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index CookieContainer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the Credentials object; slot 2 must satisfy the ICredentials check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Credentials(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.ICredentials arg0 = (System.Net.ICredentials)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.ICredentials));
			obj.Credentials = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Credentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the Expect header from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Expect(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Expect = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Expect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the request's whole header collection with the WebHeaderCollection in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Headers(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.WebHeaderCollection arg0 = (System.Net.WebHeaderCollection)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.WebHeaderCollection));
			obj.Headers = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Headers on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The DateTime is unboxed from the object that CheckObject returns, so slot 2 must hold a
	/// boxed DateTime.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IfModifiedSince(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.DateTime arg0 = (System.DateTime)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.DateTime));
			obj.IfModifiedSince = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index IfModifiedSince on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns KeepAlive from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_KeepAlive(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.KeepAlive = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index KeepAlive on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// luaL_checknumber returns a double, and the cast truncates it, so 5.7 is stored as 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MaximumAutomaticRedirections(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.MaximumAutomaticRedirections = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index MaximumAutomaticRedirections on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same truncating conversion as above: a script value of 1500.9 becomes 1500.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReadWriteTimeout(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.ReadWriteTimeout = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ReadWriteTimeout on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns MediaType from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MediaType(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.MediaType = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index MediaType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the HTTP method string, such as "POST".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Method(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Method = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Method on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns Pipelined from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Pipelined(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Pipelined = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Pipelined on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns PreAuthenticate from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_PreAuthenticate(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PreAuthenticate = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index PreAuthenticate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Slot 2 must be a System.Version object, not a number or a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ProtocolVersion(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Version arg0 = (System.Version)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Version));
			obj.ProtocolVersion = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index ProtocolVersion on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns a proxy object that passes the IWebProxy check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Proxy(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			System.Net.IWebProxy arg0 = (System.Net.IWebProxy)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Net.IWebProxy));
			obj.Proxy = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Proxy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the Referer header from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Referer(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Referer = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Referer on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns SendChunked from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SendChunked(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SendChunked = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index SendChunked on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Timeout is truncated to an int just as the other numeric setters are: 30000.5 becomes 30000.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Timeout(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Timeout = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index Timeout on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns TransferEncoding from a checked string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TransferEncoding(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.TransferEncoding = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index TransferEncoding on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns UseDefaultCredentials from a checked boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UseDefaultCredentials(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UseDefaultCredentials = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UseDefaultCredentials on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the UserAgent string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UserAgent(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.UserAgent = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UserAgent on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns UnsafeAuthenticatedConnectionSharing from a checked boolean in slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_UnsafeAuthenticatedConnectionSharing(System.IntPtr L)
	{
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Net.HttpWebRequest obj = (System.Net.HttpWebRequest)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UnsafeAuthenticatedConnectionSharing = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L,e, o == null ? "attempt to index UnsafeAuthenticatedConnectionSharing on a nil value" : e.Message);
		}
	}
}
