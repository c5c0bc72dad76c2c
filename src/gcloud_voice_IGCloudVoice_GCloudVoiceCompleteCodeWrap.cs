/*
 * Exposes the GCloudVoiceCompleteCode enum to Lua through the LuaInterface binding API. Register
 * opens an enum table and adds one read-only field per enum member, each backed by a getter that
 * pushes that constant. It also adds IntToEnum, which turns a Lua number into the enum, and then
 * closes the table. Each callback is a static function that takes the Lua state pointer and
 * returns how many values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class gcloud_voice_IGCloudVoice_GCloudVoiceCompleteCodeWrap
{
	public static void Register(LuaState L)
	{
		// BeginEnum must come before the RegVar and RegFunction calls and EndEnum after them; the
		// registrations in between go into this enum's table.
		L.BeginEnum(typeof(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode));
		// The string is the field name Lua code uses, and the null setter leaves Lua no way to
		// assign the field.
		L.RegVar("GV_ON_JOINROOM_SUCC", get_GV_ON_JOINROOM_SUCC, null);
		L.RegVar("GV_ON_JOINROOM_TIMEOUT", get_GV_ON_JOINROOM_TIMEOUT, null);
		L.RegVar("GV_ON_JOINROOM_SVR_ERR", get_GV_ON_JOINROOM_SVR_ERR, null);
		L.RegVar("GV_ON_JOINROOM_UNKNOWN", get_GV_ON_JOINROOM_UNKNOWN, null);
		L.RegVar("GV_ON_NET_ERR", get_GV_ON_NET_ERR, null);
		L.RegVar("GV_ON_QUITROOM_SUCC", get_GV_ON_QUITROOM_SUCC, null);
		L.RegVar("GV_ON_MESSAGE_KEY_APPLIED_SUCC", get_GV_ON_MESSAGE_KEY_APPLIED_SUCC, null);
		L.RegVar("GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT", get_GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT, null);
		L.RegVar("GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR", get_GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR, null);
		L.RegVar("GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN", get_GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN, null);
		L.RegVar("GV_ON_UPLOAD_RECORD_DONE", get_GV_ON_UPLOAD_RECORD_DONE, null);
		L.RegVar("GV_ON_UPLOAD_RECORD_ERROR", get_GV_ON_UPLOAD_RECORD_ERROR, null);
		L.RegVar("GV_ON_DOWNLOAD_RECORD_DONE", get_GV_ON_DOWNLOAD_RECORD_DONE, null);
		L.RegVar("GV_ON_DOWNLOAD_RECORD_ERROR", get_GV_ON_DOWNLOAD_RECORD_ERROR, null);
		L.RegVar("GV_ON_STT_SUCC", get_GV_ON_STT_SUCC, null);
		L.RegVar("GV_ON_STT_TIMEOUT", get_GV_ON_STT_TIMEOUT, null);
		L.RegVar("GV_ON_STT_APIERR", get_GV_ON_STT_APIERR, null);
		L.RegVar("GV_ON_PLAYFILE_DONE", get_GV_ON_PLAYFILE_DONE, null);
		L.RegVar("GV_ON_ROOM_OFFLINE", get_GV_ON_ROOM_OFFLINE, null);
		// IntToEnum lets Lua turn a code it holds as a plain number back into an enum value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback, which ahead-of-time compiled
	/// builds need before a static method can be handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_JOINROOM_SUCC(IntPtr L)
	{
		// Pushes the constant onto the Lua stack; returning 1 tells Lua that one value was
		// produced.
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_JOINROOM_TIMEOUT(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_TIMEOUT);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_JOINROOM_SVR_ERR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SVR_ERR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_JOINROOM_UNKNOWN(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_UNKNOWN);

		return 1;
	}

	/// <summary>
	/// Each later getter follows the same pattern and differs only in the constant it pushes. A new
	/// enum member needs both a getter like these and a RegVar line in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_NET_ERR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_NET_ERR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_QUITROOM_SUCC(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_MESSAGE_KEY_APPLIED_SUCC(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_UPLOAD_RECORD_DONE(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_UPLOAD_RECORD_ERROR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_ERROR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_DOWNLOAD_RECORD_DONE(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_DOWNLOAD_RECORD_ERROR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_ERROR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_STT_SUCC(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SUCC);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_STT_TIMEOUT(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_TIMEOUT);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_STT_APIERR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_APIERR);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_PLAYFILE_DONE(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GV_ON_ROOM_OFFLINE(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_ROOM_OFFLINE);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for an argument that is not a number, and the int cast truncates,
		// so 3.9 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Casting an int to a C# enum never fails, so a value with no named member still comes
		// back as an enum value.
		gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode o = (gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode)arg0;
		// One result is left on the stack, matching the returned count.
		ToLua.Push(L, o);
		return 1;
	}
}
