/*
 * Tests of the Lua bindings. Each test gets a bound LuaState from NewLua, runs chunks with
 * DoString and checks the values Lua returns or the C# state the chunk changed. They cover the
 * static fields of GameURL and SystemAgent and the JsonAgent helpers. They also cover HTTP
 * requests against a local HttpListener that echoes method and path, enums and voice event
 * delegates, and the error messages for wrong calls. A last test has LuaClient run a main script
 * that LuaManager loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaTests
{
    /// <summary>A Lua state set up as LuaClient.Init sets it up.</summary>
    static LuaState NewLua()
    {
        LuaState L = new LuaState();
        // Bind registers the C# wrappers Lua can reach. DelegateFactory.Init sets up the
        // conversions used when Lua functions are passed as C# delegates, as in the voice event
        // and BeginGetResponse tests.
        LuaBinder.Bind(L);
        DelegateFactory.Init();
        return L;
    }

    /// <summary>The error message of a chunk run through pcall, or null when it ran.</summary>
    static string ErrorOf(LuaState L, string chunk)
    {
        // Wrapping the chunk in pcall keeps a Lua error from becoming a LuaException in C#.
        // DoString returns ok and e as an object array.
        object[] r = L.DoString("local ok, e = pcall(function() " + chunk + " end) return ok, e");
        // On failure e is the message, so the error value must be a string for the cast to work.
        return (bool)r[0] ? null : (string)r[1];
    }

    [Fact]
    public void LuaReadsAndWritesGameUrlFields()
    {
        using (LuaState L = NewLua())
        {
            // Lua must read the value C# wrote before the chunk ran, and C# must see the Lua
            // assignments right after DoString.
            GameURL.cdn = "http://127.0.0.1/cdn/";
            object[] r = L.DoString("local before = GameURL.cdn; GameURL.apk = 'game.apk'; GameURL.data = JsonAgent.Parse('{\"a\":1}'); return before");
            Assert.Equal("http://127.0.0.1/cdn/", r[0]);
            Assert.Equal("game.apk", GameURL.apk);
            // The JSON number 1 comes back through Value as the string "1".
            Assert.Equal("1", GameURL.data["a"].Value);
        }
    }

    [Fact]
    public void LuaParsesAndBuildsJson()
    {
        using (LuaState L = NewLua())
        {
            object[] r = L.DoString(@"
                local node = JsonAgent.Parse('{""user"":{""name"":""ann"",""items"":[4,5,6]}}')
                local user = JsonAgent.Node(node, 'user')
                local items = JsonAgent.Node(user, 'items')
                local c = JsonAgent.CreateJsonClass()
                JsonAgent.WriteJsonClass(c, 'id', 7)
                JsonAgent.WriteJsonClass(c, 'ok', true)
                JsonAgent.WriteJsonClass(c, 'name', 'bo')
                return JsonAgent.Value(user, 'name'), JsonAgent.Count(items), JsonAgent.JsonClassToString(c)");
            Assert.Equal("ann", r[0]);
            // Lua numbers reach C# as double, so the count 3 is compared as 3.0.
            Assert.Equal(3.0, r[1]);
            // The JSON text is parsed again rather than compared as a string, so key order and
            // spacing don't matter.
            SimpleJSON.JSONNode built = SimpleJSON.JSONNode.Parse((string)r[2]);
            Assert.Equal(7, built["id"].AsInt);
            Assert.True(built["ok"].AsBool);
            Assert.Equal("bo", built["name"].Value);
        }
    }

    [Fact]
    public void LuaCallsSystemAgentHelpers()
    {
        using (GameWorld world = new GameWorld())
        using (LuaState L = NewLua())
        {
            // A root with arm as its child and hand under arm, so finding hand by name needs a
            // search below the first level.
            GameObject root = new GameObject("root");
            new GameObject("arm").transform.SetParent(root.transform);
            new GameObject("hand").transform.SetParent(root.transform.Find("arm"));
            // The chunk returns a function so the GameObject can be passed in as an argument
            // through Call.
            LuaFunction f = (LuaFunction)L.DoString(@"return function(go)
                local c = SystemAgent.color1
                SystemAgent.color1 = SystemAgent.color2
                local hand = SystemAgent.GetChild(go, 'hand', '')
                return SystemAgent.UserMd5('hello'), SystemAgent.HasChild(go, 'hand'), SystemAgent.HasChild(go, 'leg'), c,
                    tostring(hand), hand, SystemAgent.SearchHierarchyForTransform(go, 'arm'), SystemAgent.GetChild(go, 'leg', '') == nil
            end")[0];
            // c was read before color1 was overwritten with color2, so r[3] holds the old value
            // while color1 now equals color2.
            object[] r = f.Call(root);
            Assert.Equal("hand (UnityEngine.GameObject)", r[4]);
            Assert.Same(root.transform.Find("arm/hand").gameObject, r[5]);
            Assert.Same(root.transform.Find("arm"), r[6]);
            Assert.Equal(true, r[7]);
            Assert.Equal("5d41402abc4b2a76b9719d911017c592", r[0]);
            Assert.Equal(true, r[1]);
            Assert.Equal(false, r[2]);
            Assert.Equal(new Color(1, 1, 1, 1), (Color)r[3]);
            Assert.Equal(SystemAgent.color2, SystemAgent.color1);
            // color1 is static, so it is set back to the white it held at the start.
            SystemAgent.color1 = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Binds a TcpListener to port 0 to get a free port from the system, releases it, and starts an
    /// HttpListener on that port. A background thread answers each request with "hello", the method
    /// and the path.
    /// </summary>
    static HttpListener Listen(out string url)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        url = "http://127.0.0.1:" + port + "/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext c = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("hello " + c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath);
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
                catch (Exception) { return; }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    [Fact]
    public void LuaMakesAnHttpRequestAndReadsTheResponse()
    {
        string url;
        using (HttpListener listener = Listen(out url))
        using (LuaState L = NewLua())
        {
            // The chunk calls the .NET WebRequest API through its Lua bindings. It returns the
            // response, the stream, and tostring of the status and the authentication level.
            object[] r = L.DoString(@"
                local req = System.Net.WebRequest.Create('" + url + @"page')
                req.Method = 'GET'
                local resp = req:GetResponse()
                return resp, tostring(resp.StatusCode), resp:GetResponseStream(), tostring(req.AuthenticationLevel)");
            // The stream is read in Lua through a C# StreamReader, so StreamReader's methods must
            // be reachable from Lua too.
            LuaFunction read = (LuaFunction)L.DoString("return function(reader) local s = reader:ReadToEnd() reader:Close() return s end")[0];
            Assert.Equal("hello GET /page", read.Call(new StreamReader((Stream)r[2]))[0]);
            Assert.Equal("OK", r[1]);
            // MutualAuthRequested is the default AuthenticationLevel of a WebRequest.
            Assert.Equal("MutualAuthRequested", r[3]);
            ((HttpWebResponse)r[0]).Close();

            // The callback sets the global done once the response arrives. SpinUntil polls it from
            // C# for up to 10 000 ms.
            L.DoString(@"done = nil
                local req = System.Net.WebRequest.Create('" + url + @"async')
                req:BeginGetResponse(function(result) done = req:EndGetResponse(result).StatusCode end, nil)");
            Assert.True(SpinWait.SpinUntil(() => L.DoString("return done")[0] != null, 10000));
        }
    }

    [Fact]
    public void LuaUsesEnumsAndVoiceEvents()
    {
        using (GameWorld world = new GameWorld())
        using (LuaState L = NewLua())
        {
            List<string> logs = new List<string>();
            Application.LogCallback log = (condition, trace, type) => logs.Add(condition);
            Application.logMessageReceived += log;
            // onJoin is added, two joins are polled, then it is removed before a third join and
            // poll. joined therefore holds only the rooms from the first Poll: two entries, with
            // "nation" first.
            object[] r = L.DoString(@"
                local v = UIInput.Validation.IntToEnum(1)
                local voice = gcloud_voice.GCloudVoiceEngine.New()
                joined = {}
                local function onJoin(code, room, member) joined[#joined + 1] = room end
                voice.OnJoinRoomComplete = voice.OnJoinRoomComplete + onJoin
                voice:EnableLog(true)
                voice:SetMode(gcloud_voice.GCloudVoiceMode.Messages)
                voice:JoinNationalRoom('nation', gcloud_voice.GCloudVoiceRole.AUDIENCE, 5)
                voice:JoinTeamRoom('team', 1000)
                voice:Poll()
                voice.OnJoinRoomComplete = voice.OnJoinRoomComplete - onJoin
                voice:JoinTeamRoom('again', 1000)
                voice:Poll()
                return UnityEngine.NetworkReachability.ReachableViaLocalAreaNetwork, v == UIInput.Validation.IntToEnum(1),
                    v == UIInput.Validation.IntToEnum(2), #joined, joined[1], tostring(UIInput.InputType.Password)");
            Assert.Equal(NetworkReachability.ReachableViaLocalAreaNetwork, r[0]);
            Assert.Equal(true, r[1]);
            Assert.Equal(false, r[2]);
            Application.logMessageReceived -= log;
            // #joined is a Lua number, hence 2.0.
            Assert.Equal(2.0, r[3]);
            Assert.Equal("nation", r[4]);
            Assert.Equal("Password", r[5]);
            // The log handler added above captured the lines written for SetMode and
            // JoinNationalRoom.
            Assert.Contains("GCloudVoice: SetMode Messages", logs);
            Assert.Contains("GCloudVoice: JoinNationalRoom AUDIENCE nation 5", logs);
        }
    }

    [Fact]
    public void WrongArgumentsAndReadOnlyFieldsRaiseLuaErrors()
    {
        using (LuaState L = NewLua())
        {
            // Each ErrorOf call must return a message. A chunk that ran without error would give
            // null and fail Assert.Contains.
            Assert.Contains("no overload for method takes '2' arguments", ErrorOf(L, "SystemAgent.UserMd5('a', 'b')"));
            Assert.Contains("bad argument #1", ErrorOf(L, "SystemAgent.UserMd5({})"));
            Assert.Contains("bad argument #2 (number expected", ErrorOf(L, "phpSdkManagerAgent.sendStatistics('x', 'y')"));
            Assert.Contains("invalid arguments", ErrorOf(L, "System.Net.WebRequest.Create(1, 2)"));
            // Address is a read-only property of WebRequest, so assigning to it from Lua fails.
            Assert.Contains("read-only", ErrorOf(L, "System.Net.WebRequest.Create('http://127.0.0.1/').Address = nil"));
            Assert.Contains("does not exist", ErrorOf(L, "local x = GameURL.noSuchField"));
            // An event member may only be combined with + or -, as in the voice test, and plain
            // assignment raises this error.
            Assert.Contains("can only appear on the left hand side", ErrorOf(L, "local v = gcloud_voice.GCloudVoiceEngine.New() v.OnJoinRoomComplete = function() end"));
            // The state still runs after the errors.
            Assert.Equal(3.0, L.DoString("return 1 + 2")[0]);
            // Without pcall the error reaches C# as a LuaException whose message carries the Lua
            // text.
            LuaException e = Assert.Throws<LuaException>(() => L.DoString("error('boom')"));
            Assert.Contains("boom", e.Message);
        }
    }

    [Fact]
    public void LuaClientRunsTheMainScriptAndReportsErrors()
    {
        using (GameWorld world = new GameWorld())
        {
            // The scripts are written under Resources/Lua with a .lua.bytes name for
            // LuaManager.LoadLua to read. Main.lua requires Util, and its global functions are the
            // entry points LuaClient calls.
            world.Write("Resources/Lua/Main.lua.bytes", @"
                require 'Util'
                calls = {}
                function Main() calls[#calls + 1] = 'Main' end
                function Update(dt) calls[#calls + 1] = 'Update' end
                function LateUpdate() calls[#calls + 1] = 'LateUpdate' end
                function dispatchEvent(id, text) calls[#calls + 1] = 'event' .. id; if id == 9 then error('bad event') end end
                function CallTraceError() return 'trace:' .. #calls end
                function OnDestroy() Util.record('OnDestroy') end");
            world.Write("Resources/Lua/Util.lua.bytes", "Util = { record = function(s) lastRecord = s end }");
            // LoadLua is run to its end before the client starts, so both scripts are available to
            // Init.
            IEnumeratorRunner.Run(LuaManager.LoadLua());
            LuaClient client = new LuaClient();
            client.Init();
            client.Update();
            client.LateUpdate();
            client.dispatchEvent(-2, "x");
            // Main, Update, LateUpdate and event-2 each appended one entry, so calls has length 4
            // when CallTraceError runs.
            Assert.Equal("trace:4", client.CallTraceError());
            client.dispatchEvent(9, "y");
            // The error raised in dispatchEvent(9) is logged rather than thrown, so the test goes
            // on.
            Assert.Single(world.Errors);
            Assert.Contains("bad event", world.Errors[0]);
            client.OnDestroy();
            // After OnDestroy the client answers CallTraceError with an empty string.
            Assert.Equal(string.Empty, client.CallTraceError());
        }
    }
}

/// <summary>Runs an IEnumerator to its end at once (for routines that only yield null).</summary>
static class IEnumeratorRunner
{
    public static void Run(System.Collections.IEnumerator routine)
    {
        // MoveNext steps past any yielded value, so a nested IEnumerator or wait object is not run
        // or waited on.
        while (routine.MoveNext()) { }
    }
}
