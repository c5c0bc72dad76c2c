/*
 * Registers GCloudVoiceRole with a ToLua state as an enum table with read-only ANCHOR and AUDIENCE
 * fields and an IntToEnum that turns a number into a role.
 */
using System;
using LuaInterface;

public class gcloud_voice_GCloudVoiceRoleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(gcloud_voice.GCloudVoiceRole));
		L.RegVar("ANCHOR", new LuaCSFunction(get_ANCHOR), null);
		L.RegVar("AUDIENCE", new LuaCSFunction(get_AUDIENCE), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ANCHOR(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.GCloudVoiceRole.ANCHOR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AUDIENCE(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.GCloudVoiceRole.AUDIENCE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The double from lua_tonumber is truncated by the cast, and any int is pushed as a role,
		// named or not.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		gcloud_voice.GCloudVoiceRole o = (gcloud_voice.GCloudVoiceRole)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
