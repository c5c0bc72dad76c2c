/*
 * Exposes gcloud_voice.GCloudVoiceEngine to Lua scripts through ToLua. Register binds a Lua class
 * table whose entries are static callbacks, and each callback receives only the raw Lua state
 * pointer. Most method callbacks follow one path: check the argument count, read the engine from
 * stack slot 1 (where a Lua colon call puts the receiver), convert the other slots to C# values,
 * call the engine, then push its int or bool result and return how many values were pushed. The
 * overloaded entries instead choose a C# overload from the stack size and argument types. Each
 * event has a getter that hands Lua a named placeholder and a setter that applies += or -= by
 * wrapping a Lua function as a delegate, or by finding that function among the engine's delegates.
 * Exceptions inside the try blocks are turned into Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the callbacks. It keeps no state of its own, so each call works only on the
/// Lua stack and on the engine object passed in slot 1.
/// </summary>
public class gcloud_voice_GCloudVoiceEngineWrap
{
	/// <summary>
	/// Must run while the Lua state is being set up, before any script touches the class. Each
	/// string here becomes a key in the class table, so changing a string renames the Lua-visible
	/// member without touching the engine.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Names IGCloudVoice as the base type of the registered class. Every RegFunction and
		// RegVar call must sit between this BeginClass and the EndClass at the end of the method.
		L.BeginClass(typeof(gcloud_voice.GCloudVoiceEngine), typeof(gcloud_voice.IGCloudVoice));
		L.RegFunction("GetInitState", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.GetInitState));
		L.RegFunction("SetAppInfo", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SetAppInfo));
		L.RegFunction("SetServerInfo", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SetServerInfo));
		L.RegFunction("Init", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.Init));
		L.RegFunction("SetMode", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SetMode));
		L.RegFunction("NoticeMessage_ParseFrom", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.NoticeMessage_ParseFrom));
		L.RegFunction("Poll", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.Poll));
		L.RegFunction("Pause", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.Pause));
		L.RegFunction("Resume", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.Resume));
		L.RegFunction("JoinTeamRoom", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.JoinTeamRoom));
		L.RegFunction("JoinNationalRoom", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.JoinNationalRoom));
		L.RegFunction("QuitRoom", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.QuitRoom));
		L.RegFunction("OpenMic", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.OpenMic));
		L.RegFunction("CloseMic", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.CloseMic));
		L.RegFunction("OpenSpeaker", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.OpenSpeaker));
		L.RegFunction("CloseSpeaker", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.CloseSpeaker));
		L.RegFunction("ApplyMessageKey", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.ApplyMessageKey));
		L.RegFunction("SetMaxMessageLength", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SetMaxMessageLength));
		L.RegFunction("StartRecording", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.StartRecording));
		L.RegFunction("StopRecording", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.StopRecording));
		L.RegFunction("UploadRecordedFile", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.UploadRecordedFile));
		L.RegFunction("DownloadRecordedFile", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.DownloadRecordedFile));
		L.RegFunction("PlayRecordedFile", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.PlayRecordedFile));
		L.RegFunction("StopPlayFile", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.StopPlayFile));
		L.RegFunction("SpeechToText", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SpeechToText));
		L.RegFunction("ForbidMemberVoice", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.ForbidMemberVoice));
		L.RegFunction("EnableLog", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.EnableLog));
		L.RegFunction("GetMicLevel", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.GetMicLevel));
		L.RegFunction("GetSpeakerLevel", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.GetSpeakerLevel));
		L.RegFunction("SetSpeakerVolume", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.SetSpeakerVolume));
		L.RegFunction("TestMic", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.TestMic));
		L.RegFunction("GetFileParam", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.GetFileParam));
		// Registered in lowercase, exactly as the engine method is named, so Lua code must call it
		// with that spelling.
		L.RegFunction("invoke", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.invoke));
		// The Lua-facing constructor is New, which maps to the zero-argument creator below.
		L.RegFunction("New", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap._Creategcloud_voice_GCloudVoiceEngine));
		// Uses ToLua's shared tostring handler rather than one written for this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The setter is null, so LibName is read-only from Lua.
		L.RegVar("LibName", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_LibName), null);
		// Events are registered as variables with both a getter and a setter; Lua's += and -= on
		// these names end up in the setters further down. Each string must match the event name
		// that its setter passes to LuaMisc.GetEventHandler.
		L.RegVar("OnJoinRoomComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnJoinRoomComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnJoinRoomComplete));
		L.RegVar("OnQuitRoomComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnQuitRoomComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnQuitRoomComplete));
		L.RegVar("OnMemberVoice", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnMemberVoice), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnMemberVoice));
		L.RegVar("OnApplyMessageKeyComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnApplyMessageKeyComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnApplyMessageKeyComplete));
		L.RegVar("OnUploadReccordFileComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnUploadReccordFileComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnUploadReccordFileComplete));
		L.RegVar("OnDownloadRecordFileComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnDownloadRecordFileComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnDownloadRecordFileComplete));
		L.RegVar("OnPlayRecordFilComplete", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnPlayRecordFilComplete), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnPlayRecordFilComplete));
		L.RegVar("OnSpeechToText", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnSpeechToText), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnSpeechToText));
		L.RegVar("OnStatusUpdate", new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.get_OnStatusUpdate), new LuaCSFunction(gcloud_voice_GCloudVoiceEngineWrap.set_OnStatusUpdate));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method so it can be handed to native Lua as a function
	/// pointer under ahead-of-time builds, and every callback here carries it. Following the
	/// lua_CFunction convention, the int returned is the number of values left on the stack for the
	/// caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Creategcloud_voice_GCloudVoiceEngine(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments on the stack. GCloudVoiceEngine.New() gives
			// 0 and builds an engine. A colon call, GCloudVoiceEngine:New(), passes the class
			// table as slot 1, so the count is 1 and the error branch runs.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				gcloud_voice.GCloudVoiceEngine o = new gcloud_voice.GCloudVoiceEngine();
				// PushObject wraps the C# instance as userdata. Later method calls get that same
				// instance back from slot 1.
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// Any argument at all is reported to Lua as an error carrying this message,
				// because only a parameterless engine constructor is wired up.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: gcloud_voice.GCloudVoiceEngine.New");
			}
		}
		catch (Exception e)
		{
			// Converts a C# exception into a Lua error so it does not propagate across the
			// native-to-managed boundary. Every try block in this class ends this way.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInitState(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one slot, the receiver, is allowed. engine:GetInitState(true) fails here
			// even though the extra argument would never be read.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject requires slot 1 to hold a GCloudVoiceEngine. A dot call with no receiver
			// therefore fails here instead of reaching the engine.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			bool initState = gcloudVoiceEngine.GetInitState();
			// This is the one method wrapper that pushes a boolean; the other method wrappers push
			// the engine's int return code.
			LuaDLL.lua_pushboolean(L, initState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAppInfo(IntPtr L)
	{
		int result;
		try
		{
			// Four slots: the receiver plus three strings. They are read in the order appID,
			// appKey, openID, so a Lua caller must pass them in that order.
			ToLua.CheckArgsCount(L, 4);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			string appID = ToLua.CheckString(L, 2);
			string appKey = ToLua.CheckString(L, 3);
			string openID = ToLua.CheckString(L, 4);
			// The int code is handed back unchanged. The wrapper does not interpret it, so any
			// success or failure check must happen in Lua.
			int value = gcloudVoiceEngine.SetAppInfo(appID, appKey, openID);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetServerInfo(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the receiver and the server URL string, which is passed through without
			// inspection.
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			string server_url = ToLua.CheckString(L, 2);
			int value = gcloudVoiceEngine.SetServerInfo(server_url);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The wrapper imposes no order among SetAppInfo, SetServerInfo and Init; any
			// sequencing rule lives in the engine or in the calling script.
			int value = gcloudVoiceEngine.Init();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// CheckObject returns the enum as a boxed object. The (int) cast unboxes it to its
			// underlying integer, which is then cast back to GCloudVoiceMode for the call.
			gcloud_voice.GCloudVoiceMode mode = (gcloud_voice.GCloudVoiceMode)((int)ToLua.CheckObject(L, 2, typeof(gcloud_voice.GCloudVoiceMode)));
			int value = gcloudVoiceEngine.SetMode(mode);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeMessage_ParseFrom(IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the receiver, a byte buffer, and a length that is given separately from
			// the buffer.
			ToLua.CheckArgsCount(L, 3);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			byte[] buffer = ToLua.CheckByteBuffer(L, 2);
			// luaL_checknumber yields a double, and the (int) cast truncates toward zero, so 12.9
			// becomes 12. The same truncation applies to every numeric argument read this way in
			// this class.
			int length = (int)LuaDLL.luaL_checknumber(L, 3);
			gcloud_voice.GCloudVoiceEngine.NoticeMessage o = gcloudVoiceEngine.NoticeMessage_ParseFrom(buffer, length);
			// The parsed NoticeMessage comes back to Lua as userdata through PushObject.
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Poll(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Takes only the receiver and returns the engine's code on every call.
			int value = gcloudVoiceEngine.Poll();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Pause and Resume below take only the receiver and return the engine's code.
			int value = gcloudVoiceEngine.Pause();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Resume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.Resume();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JoinTeamRoom(IntPtr L)
	{
		int result;
		try
		{
			// Overload selection counts the receiver as a slot. Three slots choose
			// JoinTeamRoom(roomName, memberID), and five choose the form with authBuffer and
			// timeout. Any other count, or a type mismatch, reaches the error branch.
			int count = LuaDLL.lua_gettop(L);
			// CheckTypes tests the slots from 1 onward against each listed type, which lets the
			// unchecked To* reads below skip their own checks. engine:JoinTeamRoom("r1", 7) gives
			// a count of 3 with types engine, string and number, so it takes this branch.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string roomName = ToLua.ToString(L, 2);
				// lua_tonumber returns a double and the cast truncates it, so 7.0 becomes memberID
				// 7.
				int memberID = (int)LuaDLL.lua_tonumber(L, 3);
				int value = gcloudVoiceEngine.JoinTeamRoom(roomName, memberID);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string roomName = ToLua.ToString(L, 2);
				// authBuffer comes from slot 3, before memberID, to match the C# parameter order.
				// Lua callers must use the same order.
				string authBuffer = ToLua.ToString(L, 3);
				int memberID = (int)LuaDLL.lua_tonumber(L, 4);
				int timeout = (int)LuaDLL.lua_tonumber(L, 5);
				int value = gcloudVoiceEngine.JoinTeamRoom(roomName, authBuffer, memberID, timeout);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else
			{
				// Reached for any other argument count, including a four-slot call, and for a
				// count that matches but has the wrong types.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.GCloudVoiceEngine.JoinTeamRoom");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JoinNationalRoom(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Four slots: the receiver, roomName, role and memberID. The role slot is checked
			// against GCloudVoiceRole rather than against a plain number.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(gcloud_voice.GCloudVoiceRole), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string roomName = ToLua.ToString(L, 2);
				// ToObject returns the boxed enum. Unboxing it to int and casting back yields the
				// role value.
				gcloud_voice.GCloudVoiceRole role = (gcloud_voice.GCloudVoiceRole)((int)ToLua.ToObject(L, 3));
				int memberID = (int)LuaDLL.lua_tonumber(L, 4);
				int value = gcloudVoiceEngine.JoinNationalRoom(roomName, role, memberID);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(string), typeof(int), typeof(gcloud_voice.GCloudVoiceRole), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string roomName = ToLua.ToString(L, 2);
				string authBuffer = ToLua.ToString(L, 3);
				int memberID = (int)LuaDLL.lua_tonumber(L, 4);
				gcloud_voice.GCloudVoiceRole role = (gcloud_voice.GCloudVoiceRole)((int)ToLua.ToObject(L, 5));
				int timeout = (int)LuaDLL.lua_tonumber(L, 6);
				int value = gcloudVoiceEngine.JoinNationalRoom(roomName, authBuffer, memberID, role, timeout);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else
			{
				// Counts other than 4 or 6, or mismatched types, end here.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.GCloudVoiceEngine.JoinNationalRoom");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuitRoom(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three slots: the receiver, the room name and the member ID. QuitRoom has a
			// single form, unlike the two join methods.
			ToLua.CheckArgsCount(L, 3);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			string roomName = ToLua.CheckString(L, 2);
			int memberID = (int)LuaDLL.luaL_checknumber(L, 3);
			int value = gcloudVoiceEngine.QuitRoom(roomName, memberID);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenMic(IntPtr L)
	{
		int result;
		try
		{
			// OpenMic, CloseMic, OpenSpeaker and CloseSpeaker each take only the receiver and
			// return the engine's code.
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.OpenMic();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseMic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.CloseMic();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenSpeaker(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.OpenSpeaker();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloseSpeaker(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.CloseSpeaker();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplyMessageKey(IntPtr L)
	{
		int result;
		try
		{
			// Two slots choose ApplyMessageKey(timeout), and four choose (authBuffer, memberID,
			// timeout). A three-slot call matches neither form and fails.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				int timeout = (int)LuaDLL.lua_tonumber(L, 2);
				int value = gcloudVoiceEngine.ApplyMessageKey(timeout);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string authBuffer = ToLua.ToString(L, 2);
				int memberID = (int)LuaDLL.lua_tonumber(L, 3);
				int timeout = (int)LuaDLL.lua_tonumber(L, 4);
				int value = gcloudVoiceEngine.ApplyMessageKey(authBuffer, memberID, timeout);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else
			{
				// Reached for any other argument count or for mismatched types.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.GCloudVoiceEngine.ApplyMessageKey");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaxMessageLength(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The length is truncated to an int. The wrapper passes any value on without a range
			// check.
			int length = (int)LuaDLL.luaL_checknumber(L, 2);
			int value = gcloudVoiceEngine.SetMaxMessageLength(length);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartRecording(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The file path string goes straight to the engine; the wrapper does no path
			// validation.
			string file_path = ToLua.CheckString(L, 2);
			int value = gcloudVoiceEngine.StartRecording(file_path);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopRecording(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			int value = gcloudVoiceEngine.StopRecording();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadRecordedFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			string file_path = ToLua.CheckString(L, 2);
			// The timeout is read as a number and truncated to an int before the call.
			int timeout = (int)LuaDLL.luaL_checknumber(L, 3);
			int value = gcloudVoiceEngine.UploadRecordedFile(file_path, timeout);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadRecordedFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The file ID comes first, in slot 2, and the local file path second, in slot 3;
			// swapping them in Lua would pass each value into the other parameter.
			string fileID = ToLua.CheckString(L, 2);
			string file_path = ToLua.CheckString(L, 3);
			int timeout = (int)LuaDLL.luaL_checknumber(L, 4);
			int value = gcloudVoiceEngine.DownloadRecordedFile(fileID, file_path, timeout);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayRecordedFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Only a file path is taken; playback details are left to the engine.
			string file_path = ToLua.CheckString(L, 2);
			int value = gcloudVoiceEngine.PlayRecordedFile(file_path);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopPlayFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Takes only the receiver and returns the engine's code.
			int value = gcloudVoiceEngine.StopPlayFile();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpeechToText(IntPtr L)
	{
		int result;
		try
		{
			// Four slots choose SpeechToText(fileID, serial, timeout). Six choose the form that
			// adds a text string after fileID and a final number. A five-slot call fails.
			int count = LuaDLL.lua_gettop(L);
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(int), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string fileID = ToLua.ToString(L, 2);
				int serial = (int)LuaDLL.lua_tonumber(L, 3);
				int timeout = (int)LuaDLL.lua_tonumber(L, 4);
				int value = gcloudVoiceEngine.SpeechToText(fileID, serial, timeout);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(gcloud_voice.GCloudVoiceEngine), typeof(string), typeof(string), typeof(int), typeof(int), typeof(int)))
			{
				gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.ToObject(L, 1);
				string fileID = ToLua.ToString(L, 2);
				string text = ToLua.ToString(L, 3);
				int serial = (int)LuaDLL.lua_tonumber(L, 4);
				int timeout = (int)LuaDLL.lua_tonumber(L, 5);
				// The last slot is read as a number and truncated to an int like the others.
				int foriegnLanguage = (int)LuaDLL.lua_tonumber(L, 6);
				int value = gcloudVoiceEngine.SpeechToText(fileID, text, serial, timeout, foriegnLanguage);
				LuaDLL.lua_pushinteger(L, value);
				result = 1;
			}
			else
			{
				// Reached for any count other than 4 or 6, or for mismatched types.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: gcloud_voice.GCloudVoiceEngine.SpeechToText");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForbidMemberVoice(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The member ID comes before the boolean flag. luaL_checkboolean reads slot 3 as a Lua
			// boolean.
			int memberID = (int)LuaDLL.luaL_checknumber(L, 2);
			bool forbid = LuaDLL.luaL_checkboolean(L, 3);
			int value = gcloudVoiceEngine.ForbidMemberVoice(memberID, forbid);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableLog(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Two slots: the receiver and a boolean.
			bool enable = LuaDLL.luaL_checkboolean(L, 2);
			int value = gcloudVoiceEngine.EnableLog(enable);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMicLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Takes no arguments besides the receiver and pushes the int level that the engine
			// reports.
			int value = gcloudVoiceEngine.GetMicLevel();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpeakerLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Same shape as GetMicLevel: receiver only, with the int result pushed.
			int value = gcloudVoiceEngine.GetSpeakerLevel();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSpeakerVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The volume is truncated to an int and passed on. The wrapper applies no clamp or
			// range rule.
			int volume = (int)LuaDLL.luaL_checknumber(L, 2);
			int value = gcloudVoiceEngine.SetSpeakerVolume(volume);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TestMic(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// Takes only the receiver and returns the engine's code.
			int value = gcloudVoiceEngine.TestMic();
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileParam(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			string file_path = ToLua.CheckString(L, 2);
			// CheckNumberArray builds C# arrays from the Lua arguments in slots 3 and 4. The first
			// array is typed int and the second float, matching the engine's parameter types.
			int[] durationMs = ToLua.CheckNumberArray<int>(L, 3);
			float[] fileSize = ToLua.CheckNumberArray<float>(L, 4);
			int value = gcloudVoiceEngine.GetFileParam(file_path, durationMs, fileSize);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int invoke(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			// The three IDs are read as doubles and cast to uint before the call.
			uint msgType = (uint)LuaDLL.luaL_checknumber(L, 2);
			uint commandID = (uint)LuaDLL.luaL_checknumber(L, 3);
			uint callID = (uint)LuaDLL.luaL_checknumber(L, 4);
			// Slot 5 is converted into a uint array for the engine call.
			uint[] data = ToLua.CheckNumberArray<uint>(L, 5);
			int value = gcloudVoiceEngine.invoke(msgType, commandID, callID, data);
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LibName(IntPtr L)
	{
		int result;
		try
		{
			// Pushes a constant string rather than a value read from an engine, so no receiver is
			// needed and the getter works on the class table itself.
			LuaDLL.lua_pushstring(L, "GCloudVoice");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnJoinRoomComplete(IntPtr L)
	{
		// Each read creates a new EventObject named after the event. It holds no handler itself;
		// the setter later reads its op and func fields. There is no try/catch because only a push
		// happens here.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnJoinRoomComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnQuitRoomComplete(IntPtr L)
	{
		// Same placeholder pattern as the other event getters, named for OnQuitRoomComplete.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnQuitRoomComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnMemberVoice(IntPtr L)
	{
		// Placeholder for OnMemberVoice; the name string is what ties it to this event.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnMemberVoice"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnApplyMessageKeyComplete(IntPtr L)
	{
		// Placeholder for OnApplyMessageKeyComplete.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnApplyMessageKeyComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnUploadReccordFileComplete(IntPtr L)
	{
		// The name string must equal the event name used by the matching setter below.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnUploadReccordFileComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnDownloadRecordFileComplete(IntPtr L)
	{
		// Placeholder for OnDownloadRecordFileComplete.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnDownloadRecordFileComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnPlayRecordFilComplete(IntPtr L)
	{
		// Placeholder for OnPlayRecordFilComplete, spelled as the registered variable name.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnPlayRecordFilComplete"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnSpeechToText(IntPtr L)
	{
		// Placeholder for OnSpeechToText.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnSpeechToText"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnStatusUpdate(IntPtr L)
	{
		// Placeholder for OnStatusUpdate, the last of the nine event getters.
		ToLua.Push(L, new EventObject("gcloud_voice.GCloudVoiceEngine.OnStatusUpdate"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnJoinRoomComplete(IntPtr L)
	{
		int result;
		try
		{
			// The receiver is read with CheckObject, but no argument-count check runs; only slots
			// 1 and 2 are ever used.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			// Slot 2 must be userdata. Direct assignment of a function or nil, such as
			// engine.OnJoinRoomComplete = f, takes the error branch with the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// The cast expects an EventObject. Any other userdata fails the cast, and that
				// failure lands in the catch block.
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnJoinRoomComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			// op chooses between adding and removing. Any other op value matches neither branch
			// and returns 0 with no change.
			if (eventObject.op == EventOp.Add)
			{
				// DelegateFactory wraps the Lua function in a C# delegate of the handler type, so
				// the engine invokes it like any other subscriber.
				gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler joinRoomCompleteHandler = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnJoinRoomComplete += joinRoomCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				// C# does not let code outside the declaring type read an event's delegate, so the
				// current handler is fetched by event name through LuaMisc.GetEventHandler.
				gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler joinRoomCompleteHandler = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnJoinRoomComplete");
				// The loop finds the first delegate whose LuaDelegate target holds the same Lua
				// function. Because it breaks after one match, a function added twice needs two -=
				// to be fully removed.
				Delegate[] invocationList = joinRoomCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					joinRoomCompleteHandler = (gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler)invocationList[i];
					// Handlers attached from C# have no LuaDelegate target, so the as-cast yields
					// null and they are skipped. A -= from Lua never removes them.
					LuaDelegate luaDelegate = joinRoomCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnJoinRoomComplete -= joinRoomCompleteHandler;
						// The stored function reference is released through DelayDispose rather
						// than disposed immediately.
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// The function carried by the -= operand is disposed in every removal case,
				// whether or not a match was found; it served only as the lookup key.
				eventObject.func.Dispose();
			}
			// Returns 0 because an assignment pushes nothing back to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnQuitRoomComplete(IntPtr L)
	{
		int result;
		try
		{
			// Same add and remove scheme as set_OnJoinRoomComplete, applied to OnQuitRoomComplete.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnQuitRoomComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The delegate type must be QuitRoomCompleteHandler to match the event it is added
				// to.
				gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler quitRoomCompleteHandler = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnQuitRoomComplete += quitRoomCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				// The string passed here must equal the event's C# name, or the lookup cannot find
				// the handler.
				gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler quitRoomCompleteHandler = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnQuitRoomComplete");
				Delegate[] invocationList = quitRoomCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					quitRoomCompleteHandler = (gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler)invocationList[i];
					LuaDelegate luaDelegate = quitRoomCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnQuitRoomComplete -= quitRoomCompleteHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				// Releases the -= operand's function reference whether or not a handler was
				// removed.
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnMemberVoice(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnMemberVoice, following the same path as the other event setters.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnMemberVoice' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// Wraps the Lua function as a MemberVoiceHandler before it is added.
				gcloud_voice.IGCloudVoice.MemberVoiceHandler memberVoiceHandler = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler), eventObject.func);
				gcloudVoiceEngine.OnMemberVoice += memberVoiceHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.MemberVoiceHandler memberVoiceHandler = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnMemberVoice");
				Delegate[] invocationList = memberVoiceHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					memberVoiceHandler = (gcloud_voice.IGCloudVoice.MemberVoiceHandler)invocationList[i];
					LuaDelegate luaDelegate = memberVoiceHandler.Target as LuaDelegate;
					// Matching compares the Lua function itself, not the wrapper delegate, because
					// each += creates a new wrapper.
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnMemberVoice -= memberVoiceHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnApplyMessageKeyComplete(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnApplyMessageKeyComplete.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnApplyMessageKeyComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The Lua function is wrapped as ApplyMessageKeyCompleteHandler for the add case.
				gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler applyMessageKeyCompleteHandler = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnApplyMessageKeyComplete += applyMessageKeyCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler applyMessageKeyCompleteHandler = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnApplyMessageKeyComplete");
				Delegate[] invocationList = applyMessageKeyCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					applyMessageKeyCompleteHandler = (gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler)invocationList[i];
					LuaDelegate luaDelegate = applyMessageKeyCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnApplyMessageKeyComplete -= applyMessageKeyCompleteHandler;
						// The matched handler's function is released only after it has been
						// removed from the event.
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnUploadReccordFileComplete(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnUploadReccordFileComplete, using the registered spelling.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnUploadReccordFileComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The handler type and the event name here must match each other and the
				// registration in Register.
				gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler uploadReccordFileCompleteHandler = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnUploadReccordFileComplete += uploadReccordFileCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler uploadReccordFileCompleteHandler = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnUploadReccordFileComplete");
				Delegate[] invocationList = uploadReccordFileCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					uploadReccordFileCompleteHandler = (gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler)invocationList[i];
					LuaDelegate luaDelegate = uploadReccordFileCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnUploadReccordFileComplete -= uploadReccordFileCompleteHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnDownloadRecordFileComplete(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnDownloadRecordFileComplete.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnDownloadRecordFileComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler downloadRecordFileCompleteHandler = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnDownloadRecordFileComplete += downloadRecordFileCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				// The current download-complete delegate is fetched by name so that its invocation
				// list can be searched.
				gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler downloadRecordFileCompleteHandler = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnDownloadRecordFileComplete");
				Delegate[] invocationList = downloadRecordFileCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					downloadRecordFileCompleteHandler = (gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler)invocationList[i];
					LuaDelegate luaDelegate = downloadRecordFileCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnDownloadRecordFileComplete -= downloadRecordFileCompleteHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnPlayRecordFilComplete(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnPlayRecordFilComplete, using the registered spelling.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnPlayRecordFilComplete' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The Lua function is wrapped as PlayRecordFilCompleteHandler for the add case.
				gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler playRecordFilCompleteHandler = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler), eventObject.func);
				gcloudVoiceEngine.OnPlayRecordFilComplete += playRecordFilCompleteHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler playRecordFilCompleteHandler = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnPlayRecordFilComplete");
				Delegate[] invocationList = playRecordFilCompleteHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					playRecordFilCompleteHandler = (gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler)invocationList[i];
					LuaDelegate luaDelegate = playRecordFilCompleteHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnPlayRecordFilComplete -= playRecordFilCompleteHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnSpeechToText(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnSpeechToText.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnSpeechToText' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				gcloud_voice.IGCloudVoice.SpeechToTextHandler speechToTextHandler = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler), eventObject.func);
				gcloudVoiceEngine.OnSpeechToText += speechToTextHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				// The current speech-to-text delegate is fetched by name for the removal search.
				gcloud_voice.IGCloudVoice.SpeechToTextHandler speechToTextHandler = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnSpeechToText");
				Delegate[] invocationList = speechToTextHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					speechToTextHandler = (gcloud_voice.IGCloudVoice.SpeechToTextHandler)invocationList[i];
					LuaDelegate luaDelegate = speechToTextHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						gcloudVoiceEngine.OnSpeechToText -= speechToTextHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnStatusUpdate(IntPtr L)
	{
		int result;
		try
		{
			// Setter for OnStatusUpdate, the last of the nine event setters.
			gcloud_voice.GCloudVoiceEngine gcloudVoiceEngine = (gcloud_voice.GCloudVoiceEngine)ToLua.CheckObject(L, 1, typeof(gcloud_voice.GCloudVoiceEngine));
			EventObject eventObject = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "The event 'gcloud_voice.GCloudVoiceEngine.OnStatusUpdate' can only appear on the left hand side of += or -= when used outside of the type 'gcloud_voice.GCloudVoiceEngine'");
				return result;
			}
			if (eventObject.op == EventOp.Add)
			{
				// The Lua function is wrapped as StatusUpdateHandler and appended to the event's
				// invocation list.
				gcloud_voice.IGCloudVoice.StatusUpdateHandler statusUpdateHandler = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)DelegateFactory.CreateDelegate(typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler), eventObject.func);
				gcloudVoiceEngine.OnStatusUpdate += statusUpdateHandler;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				gcloud_voice.IGCloudVoice.StatusUpdateHandler statusUpdateHandler = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)LuaMisc.GetEventHandler(gcloudVoiceEngine, typeof(gcloud_voice.GCloudVoiceEngine), "OnStatusUpdate");
				Delegate[] invocationList = statusUpdateHandler.GetInvocationList();
				LuaState luaState = LuaState.Get(L);
				for (int i = 0; i < invocationList.Length; i++)
				{
					statusUpdateHandler = (gcloud_voice.IGCloudVoice.StatusUpdateHandler)invocationList[i];
					LuaDelegate luaDelegate = statusUpdateHandler.Target as LuaDelegate;
					if (luaDelegate != null && luaDelegate.func == eventObject.func)
					{
						// Only the single matched delegate is removed; any other Lua or C#
						// subscribers stay attached.
						gcloudVoiceEngine.OnStatusUpdate -= statusUpdateHandler;
						luaState.DelayDispose(luaDelegate.func);
						break;
					}
				}
				eventObject.func.Dispose();
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
