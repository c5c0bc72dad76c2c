/*
 * Registers the wrapped C# types into a Lua state. BeginModule and EndModule calls nest like
 * brackets, so each type is registered inside whatever module is open at that point, which follows
 * its C# namespace or enclosing type. Every BeginModule must be matched by an EndModule in the
 * same order.
 */
using LuaInterface;

/// <summary>
/// Registers every wrapped type into Lua, each in its module.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // The null module is the outermost scope, and the types registered before the next
        // BeginModule sit in it. The final EndModule closes it.
        L.BeginModule(null);
        GameURLWrap.Register(L);
        JsonAgentWrap.Register(L);
        SystemAgentWrap.Register(L);
        phpSdkManagerAgentWrap.Register(L);
        L.BeginModule("UIInput");
        UIInput_InputTypeWrap.Register(L);
        UIInput_KeyboardTypeWrap.Register(L);
        UIInput_OnReturnKeyWrap.Register(L);
        UIInput_ValidationWrap.Register(L);
        L.EndModule();
        L.BeginModule("UnityEngine");
        UnityEngine_NetworkReachabilityWrap.Register(L);
        L.EndModule();
        L.BeginModule("System");
        System_MarshalByRefObjectWrap.Register(L);
        // IO and Net open and close inside System, so their types are registered under System.
        // Both must close before System's own EndModule.
        L.BeginModule("IO");
        System_IO_TextReaderWrap.Register(L);
        L.EndModule();
        L.BeginModule("Net");
        System_Net_WebRequestWrap.Register(L);
        System_Net_HttpWebRequestWrap.Register(L);
        System_Net_HttpWebResponseWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("gcloud_voice");
        gcloud_voice_IGCloudVoiceWrap.Register(L);
        gcloud_voice_GCloudVoiceEngineWrap.Register(L);
        gcloud_voice_GCloudVoiceModeWrap.Register(L);
        gcloud_voice_GCloudVoiceRoleWrap.Register(L);
        // GCloudVoiceCompleteCode is nested in IGCloudVoice, so it gets a module of that name
        // inside gcloud_voice.
        L.BeginModule("IGCloudVoice");
        gcloud_voice_IGCloudVoice_GCloudVoiceCompleteCodeWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
