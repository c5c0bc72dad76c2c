/*
 * Exposes gcloud_voice.IGCloudVoice to Lua through tolua. Register fills the class table, and each
 * other static method is a Lua C function that reads from the Lua stack at L, pushes its results
 * and returns how many it pushed. Method wrappers take self from slot 1, call the matching
 * interface member, and push its int or bool result. The nine event properties pair two functions:
 * a getter hands Lua an EventObject naming the event, and a setter turns that object, once
 * combined with a function, into adding or removing a Lua-backed delegate. Except in the getters,
 * any managed exception is caught and raised again as a Lua error.
 */
using LuaInterface;

public class gcloud_voice_IGCloudVoiceWrap
{
	/// <summary>
	/// Lua code sees none of these names until this has run for the given state. BeginClass opens
	/// the table for IGCloudVoice with System.Object as its base, and every RegFunction and RegVar
	/// up to EndClass is stored in that table. The Lua-side names are the strings given here, so
	/// changing one changes the Lua API, even though the C# callback keeps its own name.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(gcloud_voice.IGCloudVoice), typeof(System.Object));
		L.RegFunction("SetAppInfo", SetAppInfo);
		L.RegFunction("SetServerInfo", SetServerInfo);
		L.RegFunction("Init", Init);
		L.RegFunction("SetMode", SetMode);
		L.RegFunction("Poll", Poll);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("JoinTeamRoom", JoinTeamRoom);
		L.RegFunction("JoinNationalRoom", JoinNationalRoom);
		L.RegFunction("QuitRoom", QuitRoom);
		L.RegFunction("OpenMic", OpenMic);
		L.RegFunction("CloseMic", CloseMic);
		L.RegFunction("OpenSpeaker", OpenSpeaker);
		L.RegFunction("CloseSpeaker", CloseSpeaker);
		L.RegFunction("ApplyMessageKey", ApplyMessageKey);
		L.RegFunction("SetMaxMessageLength", SetMaxMessageLength);
		L.RegFunction("StartRecording", StartRecording);
		L.RegFunction("StopRecording", StopRecording);
		L.RegFunction("UploadRecordedFile", UploadRecordedFile);
		L.RegFunction("DownloadRecordedFile", DownloadRecordedFile);
		L.RegFunction("PlayRecordedFile", PlayRecordedFile);
		L.RegFunction("StopPlayFile", StopPlayFile);
		L.RegFunction("SpeechToText", SpeechToText);
		L.RegFunction("ForbidMemberVoice", ForbidMemberVoice);
		L.RegFunction("EnableLog", EnableLog);
		L.RegFunction("GetMicLevel", GetMicLevel);
		L.RegFunction("GetSpeakerLevel", GetSpeakerLevel);
		L.RegFunction("SetSpeakerVolume", SetSpeakerVolume);
		L.RegFunction("TestMic", TestMic);
		L.RegFunction("GetFileParam", GetFileParam);
		L.RegFunction("invoke", invoke);
		L.RegFunction("GetInitState", GetInitState);
		// Routes Lua's tostring(voice) to tolua's shared helper, so instances print like other
		// wrapped C# objects.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Events are registered as variables. Reading one calls its get_ function, and in tolua
		// the form voice.OnX = voice.OnX + fn calls its set_ function with the combined
		// EventObject.
		L.RegVar("OnJoinRoomComplete", get_OnJoinRoomComplete, set_OnJoinRoomComplete);
		L.RegVar("OnQuitRoomComplete", get_OnQuitRoomComplete, set_OnQuitRoomComplete);
		L.RegVar("OnMemberVoice", get_OnMemberVoice, set_OnMemberVoice);
		L.RegVar("OnApplyMessageKeyComplete", get_OnApplyMessageKeyComplete, set_OnApplyMessageKeyComplete);
		L.RegVar("OnUploadReccordFileComplete", get_OnUploadReccordFileComplete, set_OnUploadReccordFileComplete);
		L.RegVar("OnDownloadRecordFileComplete", get_OnDownloadRecordFileComplete, set_OnDownloadRecordFileComplete);
		L.RegVar("OnPlayRecordFilComplete", get_OnPlayRecordFilComplete, set_OnPlayRecordFilComplete);
		L.RegVar("OnSpeechToText", get_OnSpeechToText, set_OnSpeechToText);
		L.RegVar("OnStatusUpdate", get_OnStatusUpdate, set_OnStatusUpdate);
		// These entries expose constructors for the nested delegate types. They let Lua build a
		// delegate of the exact handler type from a function, optionally bound to a self table,
		// instead of relying on the event setter's implicit conversion.
		L.RegFunction("StatusUpdateHandler", gcloud_voice_IGCloudVoice_StatusUpdateHandler);
		L.RegFunction("SpeechToTextHandler", gcloud_voice_IGCloudVoice_SpeechToTextHandler);
		L.RegFunction("PlayRecordFilCompleteHandler", gcloud_voice_IGCloudVoice_PlayRecordFilCompleteHandler);
		L.RegFunction("DownloadRecordFileCompleteHandler", gcloud_voice_IGCloudVoice_DownloadRecordFileCompleteHandler);
		L.RegFunction("UploadReccordFileCompleteHandler", gcloud_voice_IGCloudVoice_UploadReccordFileCompleteHandler);
		L.RegFunction("ApplyMessageKeyCompleteHandler", gcloud_voice_IGCloudVoice_ApplyMessageKeyCompleteHandler);
		L.RegFunction("MemberVoiceHandler", gcloud_voice_IGCloudVoice_MemberVoiceHandler);
		L.RegFunction("QuitRoomCompleteHandler", gcloud_voice_IGCloudVoice_QuitRoomCompleteHandler);
		L.RegFunction("JoinRoomCompleteHandler", gcloud_voice_IGCloudVoice_JoinRoomCompleteHandler);
		L.EndClass();
	}

	/// <summary>
	/// Takes self plus three strings, so the stack must hold exactly four values. CheckArgsCount
	/// raises a Lua error for any other count before the instance is read. The C# int result is
	/// pushed as a Lua integer, and the returned 1 tells Lua that one value is waiting on the
	/// stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAppInfo(System.IntPtr L)
	{
		try
		{
			// Self counts toward the total. voice:SetAppInfo(a, b, c) gives 4, while
			// voice.SetAppInfo(a, b, c), a dot call, gives 3 and is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// CheckObject raises unless slot 1 holds an IGCloudVoice instance, so calling the
			// function on a different object fails here rather than at the interface call.
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
			System.Int32 o = obj.SetAppInfo(arg0,arg1,arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			// toluaL_exception converts the managed exception into a Lua error, so the failure
			// shows up at the Lua call site instead of leaving the C# frame as an exception. Every
			// wrapper below that has a try ends the same way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus one string gives two slots. Like SetAppInfo, it passes the interface's int result
	/// straight through to Lua without interpreting it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetServerInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = obj.SetServerInfo(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments besides self. The count of 1 rejects voice.Init(), which leaves slot 1
	/// empty, as well as any call with extra arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.Init();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode is read with CheckObject and the enum type, then unboxed by the cast, in the same
	/// way as self. The wrapper does not read it as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			gcloud_voice.GCloudVoiceMode arg0 = (gcloud_voice.GCloudVoiceMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(gcloud_voice.GCloudVoiceMode));
			System.Int32 o = obj.SetMode(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as Init: only self is checked, and whatever int Poll returns is pushed unchanged.
	/// The wrapper adds no state and no timing of its own, so when and how often Poll runs is
	/// decided entirely by the Lua caller.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Poll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.Poll();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Another no-argument passthrough that returns the interface's int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.Pause();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors Pause, with the same single-slot check and int result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Resume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.Resume();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The interface has two JoinTeamRoom overloads, so the wrapper chooses between them at run
	/// time instead of using the raising Check helpers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoinTeamRoom(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, self included. The two-argument
			// overload therefore needs 3 slots and the four-argument overload needs 5.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests the slots from 1 onward against the listed types without raising,
			// so a mismatch falls through to the next branch. Example: voice:JoinTeamRoom("r1",
			// 5000) gives count 3, a string and a number, and takes this branch.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(int)))
			{
				// These reads use the non-raising To helpers, because CheckTypes has already
				// confirmed every slot's type.
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				// lua_tonumber yields a double, and the int cast truncates toward zero: 5000.9
				// becomes 5000 and -1.5 becomes -1.
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Int32 o = obj.JoinTeamRoom(arg0,arg1);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				System.Int32 o = obj.JoinTeamRoom(arg0,arg1,arg2,arg3);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Reached for any other count or any type mismatch. For example,
				// voice:JoinTeamRoom("r1") has count 2 and matches neither branch. luaL_throw
				// raises a Lua error whose message names the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.IGCloudVoice.JoinTeamRoom");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads again, told apart by stack height: 4 slots for string, role, int and 6 slots
	/// for string, string, int, role, int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int JoinNationalRoom(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The role slot is matched against the GCloudVoiceRole enum type. A Lua value that
			// CheckTypes does not accept as that enum sends the call to the error branch instead.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(gcloud_voice.GCloudVoiceRole), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				// ToObject returns the boxed role and the cast unboxes it; CheckTypes has already
				// matched slot 3, so the cast has a verified value to work on.
				gcloud_voice.GCloudVoiceRole arg1 = (gcloud_voice.GCloudVoiceRole)LuaInterface.ToLua.ToObject(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Int32 o = obj.JoinNationalRoom(arg0,arg1,arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(string), typeof(int), typeof(gcloud_voice.GCloudVoiceRole), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				gcloud_voice.GCloudVoiceRole arg3 = (gcloud_voice.GCloudVoiceRole)LuaInterface.ToLua.ToObject(L, 5);
				System.Int32 arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				System.Int32 o = obj.JoinNationalRoom(arg0,arg1,arg2,arg3,arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Any call matching neither form, including a correct count with a wrong type in
				// one slot, ends here with a named Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.IGCloudVoice.JoinNationalRoom");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// There is a single overload, so the arguments are checked with the raising helpers rather
	/// than TypeChecker: self, one string and one number, three slots.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int QuitRoom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber raises unless slot 3 is a number or a string Lua can convert to
			// one. The result is then truncated to int, so 3.99 becomes 3.
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 o = obj.QuitRoom(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only passthrough; the int from OpenMic goes back to Lua unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenMic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.OpenMic();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of OpenMic with the same one-slot check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseMic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.CloseMic();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only passthrough for the speaker, shaped like OpenMic.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OpenSpeaker(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.OpenSpeaker();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of OpenSpeaker; a call with any extra argument fails the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseSpeaker(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.CloseSpeaker();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads: a single int, using 2 slots, or a string plus two ints, using 4 slots.
	/// voice:ApplyMessageKey(7000) takes the first branch, and voice:ApplyMessageKey("k", 1, 7000)
	/// takes the second.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ApplyMessageKey(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				// The int is truncated from the double Lua holds, so 7000.5 is passed as 7000.
				System.Int32 arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				System.Int32 o = obj.ApplyMessageKey(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Int32 o = obj.ApplyMessageKey(arg0,arg1,arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Raised for wrong counts or types. Each overload needs its exact number of Lua
				// arguments, because the wrapper has no defaults for missing ones.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.IGCloudVoice.ApplyMessageKey");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The length arrives as any Lua number and is truncated to int before the call, so 10.7
	/// becomes 10. The wrapper applies no range check of its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxMessageLength(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.SetMaxMessageLength(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One string beyond self. CheckString raises if slot 2 is not a string or a number Lua can
	/// convert to one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartRecording(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = obj.StartRecording(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only passthrough returning the interface's int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopRecording(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.StopRecording();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A string then a number; the number is truncated to int after luaL_checknumber confirms slot
	/// 3 is numeric.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UploadRecordedFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 o = obj.UploadRecordedFile(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two strings and a number, four slots. The strings keep their Lua order: slot 2 becomes the
	/// first parameter and slot 3 the second.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DownloadRecordedFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 o = obj.DownloadRecordedFile(arg0,arg1,arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One string argument, read with CheckString like StartRecording.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayRecordedFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32 o = obj.PlayRecordedFile(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only passthrough for the counterpart of PlayRecordedFile.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopPlayFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.StopPlayFile();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloads of 4 slots (string, int, int) and 6 slots (string, string, int, int, int), chosen
	/// by stack height and then by CheckTypes. The three-int tail of the longer form is read in
	/// slot order 4, 5, 6.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SpeechToText(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// voice:SpeechToText("f", 0, 5000) gives count 4 and matches here. A 5-slot call
			// matches neither branch.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Int32 o = obj.SpeechToText(arg0,arg1,arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.IGCloudVoice), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int)))
			{
				gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.ToObject(L, 1);
				System.String arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.String arg1 = LuaInterface.ToLua.ToString(L, 3);
				System.Int32 arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				System.Int32 arg3 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				System.Int32 arg4 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 6);
				System.Int32 o = obj.SpeechToText(arg0,arg1,arg2,arg3,arg4);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				// Any other count or type pattern raises this named error instead of calling
				// either overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.IGCloudVoice.SpeechToText");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a number and a boolean. The number is truncated to int, and the boolean is read with
	/// luaL_checkboolean rather than Lua truthiness.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForbidMemberVoice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// luaL_checkboolean expects an actual boolean in slot 3, so passing 1 or nil in place
			// of true or false is reported as a Lua error.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Int32 o = obj.ForbidMemberVoice(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one boolean, read with luaL_checkboolean like ForbidMemberVoice. The result is the
	/// interface's int, not the flag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EnableLog(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 o = obj.EnableLog(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only getter; the level comes back as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetMicLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.GetMicLevel();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetMicLevel, for the speaker level.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetSpeakerLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.GetSpeakerLevel();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The volume is any Lua number, truncated to int before the call. No clamping happens here, so
	/// any limits are up to the interface.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeakerVolume(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 o = obj.SetSpeakerVolume(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self-only passthrough returning the interface's int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TestMic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Int32 o = obj.TestMic();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string followed by two numeric arrays. CheckNumberArray turns slot 3 into an Int32
	/// array and slot 4 into a Single array, raising if either slot cannot be read as such an
	/// array. Only the int result of GetFileParam is pushed; the arrays themselves are not pushed
	/// back as return values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileParam(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Int32[] arg1 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 3);
			System.Single[] arg2 = LuaInterface.ToLua.CheckNumberArray<System.Single>(L, 4);
			System.Int32 o = obj.GetFileParam(arg0,arg1,arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs exactly five slots: self, three numbers and a numeric array. The three scalars are
	/// truncated to uint, so 7.8 becomes 7, and the array is read as UInt32 values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int invoke(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.UInt32 arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.UInt32 arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.UInt32 arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.UInt32[] arg3 = LuaInterface.ToLua.CheckNumberArray<System.UInt32>(L, 5);
			System.Int32 o = obj.invoke(arg0,arg1,arg2,arg3);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other wrappers, this pushes a Lua boolean, so Lua receives true or false rather
	/// than 1 or 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInitState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			System.Boolean o = obj.GetInitState();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has no try block and reads nothing from the stack. It only pushes a fresh EventObject tagged
	/// with the event's full name. Lua combines that object with a function through + or - and
	/// assigns it back, and the assignment reaches set_OnJoinRoomComplete.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnJoinRoomComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnJoinRoomComplete"));
		return 1;
	}

	/// <summary>
	/// Same as get_OnJoinRoomComplete, for OnQuitRoomComplete. Each read creates a new EventObject
	/// rather than returning a shared one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnQuitRoomComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnQuitRoomComplete"));
		return 1;
	}

	/// <summary>
	/// Pushes the EventObject for OnMemberVoice; the name string ties it to this event in error
	/// messages.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnMemberVoice(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnMemberVoice"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnApplyMessageKeyComplete pair; it does not touch the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnApplyMessageKeyComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnApplyMessageKeyComplete"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnUploadReccordFileComplete pair; the event name is spelled as on the
	/// interface.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnUploadReccordFileComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnUploadReccordFileComplete"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnDownloadRecordFileComplete pair.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnDownloadRecordFileComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnDownloadRecordFileComplete"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnPlayRecordFilComplete pair; the name string matches the interface
	/// member exactly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnPlayRecordFilComplete(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnPlayRecordFilComplete"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnSpeechToText pair.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnSpeechToText(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnSpeechToText"));
		return 1;
	}

	/// <summary>
	/// Getter half of the OnStatusUpdate pair, and the last of the nine getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnStatusUpdate(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("gcloud_voice.IGCloudVoice.OnStatusUpdate"));
		return 1;
	}

	/// <summary>
	/// Applies a Lua += or -= to OnJoinRoomComplete. Slot 1 is the instance and slot 2 the
	/// EventObject that the getter produced and Lua combined with a function. Add wraps the
	/// function in a delegate and attaches it. Sub detaches the first delegate built from that same
	/// function. Nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnJoinRoomComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			// A plain assignment such as voice.OnJoinRoomComplete = fn puts a function, not
			// userdata, in slot 2 and is refused here. A userdata that is not an EventObject ends
			// in an exception that the catch reports.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnJoinRoomComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			// Any op other than Add or Sub changes nothing and still returns 0.
			if (op.op == LuaInterface.EventOp.Add)
			{
				// DelegateFactory builds a JoinRoomCompleteHandler whose target is a LuaDelegate
				// holding op.func. That target is what the Sub branch later matches against.
				gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler ev = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler), op.func);
				obj.OnJoinRoomComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				// Fetches the event's current combined delegate so that its individual subscribers
				// can be inspected.
				gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler ev = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnJoinRoomComplete");
				// GetInvocationList splits the combined delegate into its subscribers in the order
				// they were added.
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)ds[i];
					// Handlers attached from C# have no LuaDelegate target, so ld is null and they
					// are skipped.
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					// A subscriber matches only if its stored Lua function compares equal to the
					// one carried by the -= operation.
					if (ld != null && ld.func == op.func)
					{
						obj.OnJoinRoomComplete -= ev;
						// Releases the removed delegate's function reference through the state's
						// delayed disposal rather than at once.
						l.DelayDispose(ld.func);
						// Only the first match is removed. If fn was added twice, one -= detaches
						// one copy and the other keeps firing.
						break;
					}
				}

				// The EventObject carries its own reference to the function, separate from the
				// delegate's. It is disposed here whether or not a match was found. In the Add
				// branch the same reference is handed to the new delegate instead.
				op.func.Dispose();
			}
			// Setters push nothing, so 0 results are returned.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add and remove logic as set_OnJoinRoomComplete, applied to OnQuitRoomComplete with
	/// QuitRoomCompleteHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnQuitRoomComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				// The error message names this event, so a misused assignment in Lua points to
				// OnQuitRoomComplete.
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnQuitRoomComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler ev = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler), op.func);
				obj.OnQuitRoomComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler ev = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnQuitRoomComplete");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						// Removal changes only this instance's event; other IGCloudVoice instances
						// keep their own subscribers.
						obj.OnQuitRoomComplete -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnMemberVoice with MemberVoiceHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnMemberVoice(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnMemberVoice' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				// Each += creates a new delegate, so adding the same Lua function twice attaches
				// two separate handlers.
				gcloud_voice.IGCloudVoice.MemberVoiceHandler ev = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler), op.func);
				obj.OnMemberVoice += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.MemberVoiceHandler ev = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnMemberVoice");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnMemberVoice -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnApplyMessageKeyComplete with ApplyMessageKeyCompleteHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnApplyMessageKeyComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnApplyMessageKeyComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler ev = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler), op.func);
				obj.OnApplyMessageKeyComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				// The string passed to GetEventHandler must equal the C# event name; a mismatch
				// would read the wrong member or none.
				gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler ev = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnApplyMessageKeyComplete");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnApplyMessageKeyComplete -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnUploadReccordFileComplete; the Lua name, the getter's label and the
	/// lookup string all use this spelling.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnUploadReccordFileComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnUploadReccordFileComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler ev = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler), op.func);
				obj.OnUploadReccordFileComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler ev = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnUploadReccordFileComplete");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnUploadReccordFileComplete -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnDownloadRecordFileComplete with DownloadRecordFileCompleteHandler
	/// delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnDownloadRecordFileComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnDownloadRecordFileComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler ev = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler), op.func);
				obj.OnDownloadRecordFileComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler ev = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnDownloadRecordFileComplete");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnDownloadRecordFileComplete -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				// As in the other setters, op.func is disposed after the search even when nothing
				// matched, so a -= with an unknown function only releases that reference.
				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnPlayRecordFilComplete with PlayRecordFilCompleteHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnPlayRecordFilComplete(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnPlayRecordFilComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler ev = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler), op.func);
				obj.OnPlayRecordFilComplete += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler ev = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnPlayRecordFilComplete");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnPlayRecordFilComplete -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnSpeechToText with SpeechToTextHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnSpeechToText(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnSpeechToText' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.SpeechToTextHandler ev = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler), op.func);
				obj.OnSpeechToText += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.SpeechToTextHandler ev = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnSpeechToText");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						obj.OnSpeechToText -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same pattern for OnStatusUpdate with StatusUpdateHandler delegates, and the last of the nine
	/// setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnStatusUpdate(System.IntPtr L)
	{
		try
		{
			gcloud_voice.IGCloudVoice obj = (gcloud_voice.IGCloudVoice)LuaInterface.ToLua.CheckObject(L, 1, typeof(gcloud_voice.IGCloudVoice));
			LuaInterface.EventObject op = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'gcloud_voice.IGCloudVoice.OnStatusUpdate' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.IGCloudVoice'");
			}

			if (op.op == LuaInterface.EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.StatusUpdateHandler ev = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler), op.func);
				obj.OnStatusUpdate += ev;
			}
			else if (op.op == LuaInterface.EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.StatusUpdateHandler ev = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)LuaInterface.LuaMisc.GetEventHandler(obj, typeof(gcloud_voice.IGCloudVoice), "OnStatusUpdate");
				System.Delegate[] ds = ev.GetInvocationList();
				LuaInterface.LuaState l = LuaInterface.LuaState.Get(L);

				for (int i = 0; i < ds.Length; i++)
				{
					ev = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)ds[i];
					LuaInterface.LuaDelegate ld = ev.Target as LuaInterface.LuaDelegate;

					if (ld != null && ld.func == op.func)
					{
						// Detaching uses the exact delegate instance taken from the invocation
						// list, so removal does not depend on delegate equality rules.
						obj.OnStatusUpdate -= ev;
						l.DelayDispose(ld.func);
						break;
					}
				}

				op.func.Dispose();
			}
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a StatusUpdateHandler from Lua. A single function argument yields a delegate around
	/// that function; a function plus a table yields one that also carries the table as self. The
	/// delegate is pushed as one result, ready to be passed where C# expects this handler type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_StatusUpdateHandler(System.IntPtr L)
	{
		try
		{
			// The count is read before CheckLuaFunction, and CheckLuaFunction raises unless slot 1
			// is a function, so a call with no arguments fails there.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Only a count of exactly 1 takes the plain branch. Any larger count goes to the self
			// branch, and slots beyond 2 are ignored.
			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// CheckLuaTable raises unless slot 2 is a table. Passing nil as self therefore
				// fails rather than falling back to the plain delegate.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same constructor shape as the StatusUpdateHandler one, producing a SpeechToTextHandler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_SpeechToTextHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// StatusUpdateHandler(fn) style: one argument, no self, so the function gets no bound
			// table when the delegate fires.
			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for PlayRecordFilCompleteHandler, following the same one- or two-argument rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_PlayRecordFilCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for DownloadRecordFileCompleteHandler, following the same rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_DownloadRecordFileCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// With two arguments, the table in slot 2 is stored alongside the function and
				// supplies self when the handler runs.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for UploadReccordFileCompleteHandler, following the same rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_UploadReccordFileCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for ApplyMessageKeyCompleteHandler, following the same rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_ApplyMessageKeyCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for MemberVoiceHandler, following the same rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_MemberVoiceHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for QuitRoomCompleteHandler, following the same rule.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_QuitRoomCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Constructor for JoinRoomCompleteHandler, the last registered. It differs from the others
	/// only in the delegate type passed to DelegateFactory.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int gcloud_voice_IGCloudVoice_JoinRoomCompleteHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler), func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler), func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			// In both branches the delegate is left on the stack as the single result.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
