/*
 * Builds delegates of a fixed set of registered types, each bound to a Lua function: Init fills
 * the set, and CreateDelegate refuses any other type. It reads the delegate's Invoke parameters,
 * picks the private generic CallN with that arity, closes it over those parameter types, and binds
 * it to a LuaDelegate as its first argument. Invoking the delegate then runs CallN, which forwards
 * the arguments to Invoke and on to the Lua function.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Makes the C# delegates that Lua functions are handed on as. Each delegate's Target is a
/// LuaDelegate holding the function (and the table it is called on), so `-=` from Lua can find it.
/// </summary>
public static class DelegateFactory
{
    private static readonly HashSet<Type> registered = new HashSet<Type>();

    public static void Init()
    {
        // Clearing first lets Init run again without changing the set.
        registered.Clear();
        registered.Add(typeof(System.AsyncCallback));
        registered.Add(typeof(System.Net.HttpContinueDelegate));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.MemberVoiceHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.SpeechToTextHandler));
        registered.Add(typeof(gcloud_voice.IGCloudVoice.StatusUpdateHandler));
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        if (!registered.Contains(t))
        {
            throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
        }
        if (func == null)
        {
            return null;
        }
        ParameterInfo[] parameters = t.GetMethod("Invoke").GetParameters();
        Type[] types = new Type[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            types[i] = parameters[i].ParameterType;
        }
        // The method is chosen by arity: a delegate with two parameters gets Call2, closed over
        // its two parameter types so the signature matches the delegate's.
        MethodInfo call = typeof(DelegateFactory).GetMethod("Call" + types.Length, BindingFlags.Static | BindingFlags.NonPublic);
        if (types.Length > 0)
        {
            call = call.MakeGenericMethod(types);
        }
        // Delegate.CreateDelegate with a first argument binds it to the static method's first
        // parameter, so the LuaDelegate becomes the delegate's Target.
        return Delegate.CreateDelegate(t, new LuaDelegate(func, self), call);
    }

    private static void Invoke(LuaDelegate d, params object[] args)
    {
        if (d.self == null)
        {
            d.func.Call(args);
            return;
        }
        // With a table, it goes first, as the self argument of a Lua colon call, and the
        // delegate's arguments follow it.
        object[] withSelf = new object[args.Length + 1];
        withSelf[0] = d.self;
        args.CopyTo(withSelf, 1);
        d.func.Call(withSelf);
    }

    private static void Call1<T1>(LuaDelegate d, T1 a1)
    {
        Invoke(d, a1);
    }

    private static void Call2<T1, T2>(LuaDelegate d, T1 a1, T2 a2)
    {
        Invoke(d, a1, a2);
    }

    private static void Call3<T1, T2, T3>(LuaDelegate d, T1 a1, T2 a2, T3 a3)
    {
        Invoke(d, a1, a2, a3);
    }
}
