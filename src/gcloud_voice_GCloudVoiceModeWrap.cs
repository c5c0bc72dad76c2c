/*
 * Registers GCloudVoiceMode with a ToLua state as an enum table: RealTime, Messages and
 * Translation become read-only fields (each getter has a null setter and pushes its value as the
 * one result), and IntToEnum turns a number into that enum.
 */
using System;
using LuaInterface;

public class gcloud_voice_GCloudVoiceModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(gcloud_voice.GCloudVoiceMode));
		L.RegVar("RealTime", new LuaCSFunction(get_RealTime), null);
		L.RegVar("Messages", new LuaCSFunction(get_Messages), null);
		L.RegVar("Translation", new LuaCSFunction(get_Translation), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RealTime(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.GCloudVoiceMode.RealTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Messages(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.GCloudVoiceMode.Messages);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Translation(IntPtr L)
	{
		ToLua.Push(L, gcloud_voice.GCloudVoiceMode.Translation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, which the cast truncates toward zero, so 1.9 gives mode
		// 1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		gcloud_voice.GCloudVoiceMode o = (gcloud_voice.GCloudVoiceMode)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
