/*
 * Starts the client the way the host app does and checks each stage. The stages are the signed
 * init request to a local GameServer, the download and caching of CDN files, the Lua update loop,
 * socket events and shutdown. StartWorld builds each run from a copy of the Assets tree in a
 * temporary folder. It writes a Lua main script that reports its counters through GameURL fields,
 * and points the init URL at the server. Further tests cover the iPhone start, bundle-mode
 * configs, a later resource recheck, init retries with server selection, and the reflection,
 * byte-buffer and message-queue helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Server;
using UnityEngine;
using Xunit;

/// <summary>The start as the example host does it: a copy of the game's Assets, the server stand-in
/// on loopback with the init address pointed at it, and the client's singletons made anew.</summary>
public class StartWorld : IDisposable
{
    public readonly string Assets;
    public readonly GameServer Server;
    public readonly List<string> Logs = new List<string>();

    public StartWorld()
    {
        EngineLoop.Reset();
        // Renewing replaces singletons left by earlier tests, so every start begins from
        // uninitialised client state.
        BundleWorld.Renew<Client>();
        BundleWorld.Renew<LuaClient>();
        BundleWorld.Renew<ResourceConfigManager>();
        PlayerPrefs.DeleteAll();
        Debuger.EnableLog = true;
        // isDone is static, so it is cleared to keep a previous run's value from carrying over.
        GameSetting.isDone = false;
        // A unique folder per world lets a test change its copied assets without touching the
        // repository or other tests.
        string root = Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
        Assets = Path.Combine(root, "Assets");
        string source = BundleWorld.RepoAssets();
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(Assets, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        // The script counts Update and LateUpdate calls and keeps the first eight event ids. Each
        // LateUpdate publishes them through GameURL.getINITIP as "updates,lates,ids", and
        // OnDestroy marks GameURL.apk. The tests can therefore read Lua state without calling into
        // Lua.
        Write("Resources/Lua/Main.lua.bytes", @"
            updates, lates, events = 0, 0, {}
            function Main() end
            function Update(dt) updates = updates + 1 end
            function LateUpdate() lates = lates + 1; GameURL.getINITIP = updates .. ',' .. lates .. ',' .. table.concat(events, ' ') end
            function dispatchEvent(id, arg) if #events < 8 then events[#events + 1] = tostring(id) end end
            function OnDestroy() GameURL.apk = 'lua destroyed' end");
        Application.dataPath = Assets;
        Application.persistentDataPath = Path.Combine(root, "persistent");
        // With the platform set to Android, downloaded files are cached under AssetBundles/Android
        // in the persistent path.
        Application.platform = RuntimePlatform.Android;
        Application.logMessageReceived += OnLog;
        Server = new GameServer(Path.Combine(Assets, "CDN"));
        // The start fetches its init request from getURL, which now points at the server.
        GameURL.getURL = Server.InitUrl;
    }

    /// <summary>
    /// Every log message is kept, and Logs is locked both here and in Logged.
    /// </summary>
    void OnLog(string condition, string stackTrace, LogType type) { lock (Logs) Logs.Add(condition); }

    public void Write(string relativePath, string text)
    {
        string path = Path.Combine(Assets, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>Creates the start object inactive, lets the test set its fields, then starts it.</summary>
    public T Start<T>(Action<T> setup) where T : MonoBehaviour
    {
        new GameObject("UI Root");
        GameObject go = new GameObject(typeof(T).Name);
        // While the object is inactive the added component does not yet start up, so the fields
        // set by setup are in place when activation runs it.
        go.SetActive(false);
        T start = go.AddComponent<T>();
        setup(start);
        go.SetActive(true);
        return start;
    }

    public bool RunUntilStarted(int frames = 2000)
    {
        // Returns false if the client has not finished initialising within the frame limit.
        return EngineLoop.RunUntil(() => Singleton<Client>.Instance.inited, frames);
    }

    public bool Logged(string text) { lock (Logs) return Logs.Exists(l => l.Contains(text)); }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Server.Dispose();
        EngineLoop.Reset();
        Application.platform = RuntimePlatform.LinuxPlayer;
        // The root holding both Assets and persistent is deleted, and an IOException leaves it
        // behind without failing the test.
        try { Directory.Delete(Path.GetDirectoryName(Assets), true); } catch (IOException) { }
    }
}

public class StartTests
{
    [Fact]
    public void LaunchStartsTheClientAndRunsItsLoop()
    {
        using (StartWorld world = new StartWorld())
        {
            world.Start<Launch>(l => { l.developType = (int)DevelopMode.developType_Computer; l.hasDebug = true; });
            Assert.True(world.RunUntilStarted());

            Dictionary<string, string> init = world.Server.FormsTo("init")[0];
            // The init form is signed with the MD5 of its time field followed by a fixed key,
            // which the test rebuilds to compare.
            Assert.Equal(Launch.UserMd5(init["time"] + "SIGN_SECRET_PLACEHOLDER"), init["sign"]);
            Assert.Equal("dev", init["channel"]);
            Assert.Equal(world.Server.CdnUrl, GameURL.cdn);
            VersionAssetData font = GameSetting.ResVersionDic["Font.assetbundle"];
            // An InCache of 1 marks the font bundle as cached, and its cached copy must match the
            // CDN file byte for byte.
            Assert.Equal(1, font.InCache);
            string cached = Path.Combine(Application.persistentDataPath, "AssetBundles/Android/Font.assetbundle");
            Assert.Equal(File.ReadAllBytes(Path.Combine(world.Assets, "CDN/Font.assetbundle")), File.ReadAllBytes(cached));
            Assert.Equal(1, PlayerPrefs.GetInt(GameSetting.LoadCompete));
            Assert.NotNull(Launch.FindObjectOfType<Client_Main>());

            LuaUnitySocket socket = LuaUnitySocket.GetInstance();
            // A one-byte message queued on the socket is picked up within the next two frames and
            // shows in the Lua event list.
            socket.msgQueue.Add(new MsgObject(new ByteBuffer(new byte[] { 1 })));
            EngineLoop.RunFrame(0.1f);
            EngineLoop.RunFrame(0.1f);
            // The start's last frame (LateUpdate only), then two: the socket's message after GameLoop.
            Assert.Equal("2,3,4 2 1 -1 2 1", GameURL.getINITIP);
            // The start reports its steps to the server as stat forms, which can arrive some
            // frames later, and exactly steps 2, 3 and 4 are expected.
            Assert.True(EngineLoop.RunUntil(() => world.Server.FormsTo("stat").Count == 3, 100));
            Assert.Equal(new[] { "2", "3", "4" }, world.Server.FormsTo("stat").ConvertAll(f => f["step"]).ToArray());

            // Quitting runs the Lua OnDestroy and closes the socket.
            Application.Quit();
            Assert.Equal("lua destroyed", GameURL.apk);
            Assert.True(socket.closed);
        }
    }

    static void PointIosConfigAtServer(StartWorld world)
    {
        string path = Path.Combine(world.Assets, "StreamingAssets/iosconfig.txt");
        // The shipped config's init address is replaced with the server's, so the iPhone start
        // reaches it.
        File.WriteAllText(path, File.ReadAllText(path).Replace("http://127.0.0.1/init", world.Server.InitUrl));
    }

    [Fact]
    public void IphoneLaunchReadsItsConfigAndGatesTheVersion()
    {
        using (StartWorld world = new StartWorld())
        {
            PointIosConfigAtServer(world);
            // When the server reports version code 3, the start logs that the version is too old
            // and stops before the client initialises.
            world.Server.VersionCode = 3;
            world.Start<IphoneLaunch>(l => l.developType = (int)DevelopMode.developType_Computer);
            Assert.True(EngineLoop.RunUntil(() => world.Logged("version is too old"), 300));
            Assert.Equal("ios", GameSetting.channel);
            Assert.Equal("1", world.Server.FormsTo("init")[0]["gameId"]);
            Assert.False(Singleton<Client>.Instance.inited);
        }
        // The same start completes against the server's default version code.
        using (StartWorld world = new StartWorld())
        {
            PointIosConfigAtServer(world);
            world.Start<IphoneLaunch>(l => l.developType = (int)DevelopMode.developType_Computer);
            Assert.True(world.RunUntilStarted());
        }
        using (StartWorld world = new StartWorld())
        {
            // Without the config, the start shows an update-failed alert and sends no init
            // request.
            File.Delete(Path.Combine(world.Assets, "StreamingAssets/iosconfig.txt"));
            world.Start<IphoneLaunch>(l => l.developType = (int)DevelopMode.developType_Computer);
            Assert.True(EngineLoop.RunUntil(() => world.Logged("AlertPanel: Update failed"), 100));
            Assert.Empty(world.Server.FormsTo("init"));
        }
    }

    [Fact]
    public void TheStartInBundleModeReadsTheConfigsFromTheBundles()
    {
        using (StartWorld world = new StartWorld())
        {
            try
            {
                // With LoadByResource false, the client reads its configs from the downloaded
                // bundles.
                world.Start<Launch>(l => { l.developType = (int)DevelopMode.developType_Computer; l.LoadByResource = false; });
                Assert.True(world.RunUntilStarted());
                ResourceConfigManager configs = Singleton<ResourceConfigManager>.Instance;
                Assert.True(EngineLoop.RunUntil(() => configs.font != null, 300));
                Assert.NotNull(configs.GetConfig(AssetPathSetting.CHARACTER_RES_CONFIG_NAME));
                Assert.Equal(1, GameSetting.ResVersionDic["GlobalConfig.assetbundle"].InCache);
            }
            finally
            {
                // IsLoadByResource is static and the start changes it, so it is set back for tests
                // that load from resources.
                Client_Main.IsLoadByResource = true;
            }
        }
    }

    [Fact]
    public void UpdateResourceRechecksTheCdnAfterTheStart()
    {
        using (StartWorld world = new StartWorld())
        {
            world.Start<Launch>(l => l.developType = (int)DevelopMode.developType_Computer);
            Assert.True(world.RunUntilStarted());
            world.Write("CDN/notice.txt", "new");
            // The version list gains one line, a file name and its hash, and the recheck must
            // fetch that new file into the cache.
            world.Write("CDN/version.txt", File.ReadAllText(Path.Combine(world.Assets, "CDN/version.txt")) + "notice.txt,22af645d1859cb5ca6da0c484f1f37ea\n");
            Launch.UpdateResource();
            Assert.True(EngineLoop.RunUntil(() => GameSetting.ResVersionDic.ContainsKey("notice.txt"), 300));
            Assert.Equal("new", File.ReadAllText(Path.Combine(Application.persistentDataPath, "AssetBundles/Android/notice.txt")));
            // The version table now has seven entries, the new file among them.
            Assert.Equal(7, GameSetting.ResVersionDic.Count);
        }
    }

    [Fact]
    public void InitDownIsRetriedAndAPhoneBuildAsksForTheServer()
    {
        using (StartWorld world = new StartWorld())
        {
            // While InitDown is set, the server fails init requests and the start retries them;
            // three requests show at least two retries.
            world.Server.InitDown = true;
            world.Start<Launch>(l => l.developType = (int)DevelopMode.developType_Phone);
            Assert.True(EngineLoop.RunUntil(() => world.Server.FormsTo("init").Count >= 3, 600));
            world.Server.InitDown = false;
            // The server panel is a private field of Launch, so it is read by reflection until the
            // phone build creates it.
            FieldInfo panelField = typeof(Launch).GetField("panel", BindingFlags.NonPublic | BindingFlags.Instance);
            Launch launch = Launch.FindObjectOfType<Launch>();
            Assert.True(EngineLoop.RunUntil(() => panelField.GetValue(launch) != null, 1100));
            // The first init request, sent before any server was picked, carries env "wd".
            Assert.Equal("wd", world.Server.FormsTo("init")[0]["env"]);
            ((SelectServerPanel)panelField.GetValue(launch)).Select((int)DevelopIndex.OutNetWD);
            // Selecting OutNetWD on the panel sets GameSetting.Index, and the start then runs to
            // the end.
            Assert.Equal((int)DevelopIndex.OutNetWD, GameSetting.Index);
            Assert.True(world.RunUntilStarted());
        }
    }

    [Fact]
    public void ReflectionHelpersAndMd5()
    {
        UpdatePanel view = new UpdatePanel();
        // SetObjectValue and GetObjectValue reach a field by name, and InvokeObjectMethod calls a
        // method by name with the given arguments.
        Launch.SetObjectValue(view, "tips", "hi");
        Assert.Equal("hi", Launch.GetObjectValue<string>(view, "tips"));
        Launch.InvokeObjectMethod(view, "setProgress", new object[] { 40 });
        Assert.Equal(40, view.ProgressValue);
        // UserMd5 returns the digest as 32 lowercase hex digits.
        Assert.Equal("5d41402abc4b2a76b9719d911017c592", Launch.UserMd5("hello"));
    }

    [Fact]
    public void ByteBufferReadsBackWhatItWrote()
    {
        ByteBuffer w = new ByteBuffer();
        // Each value sits at a sign change or near its type's range edge, so a wrong width or sign
        // extension shows up on read-back.
        w.WriteBoolean(true); w.WriteByte(200); w.WriteSByte(-5); w.WriteShort(-300); w.WriteUShort(60000);
        w.WriteInt(-70000); w.WriteUInt(4000000000); w.WriteLong(-1L << 40); w.WriteULong(ulong.MaxValue - 1);
        w.WriteString("héllo"); w.WriteVoiceString(new VoiceString("voice"));
        // A written message starts with a 6-byte header, then the values in network byte order.
        byte[] bytes = w.ToBytes();
        // -300 as a 16-bit value is 0xFED4, written high byte first, and sbyte -5 is stored as
        // 251.
        Assert.Equal(new byte[] { 1, 200, 251, 0xFE, 0xD4 }, new[] { bytes[6], bytes[7], bytes[8], bytes[9], bytes[10] });
        // The reader gets only the bytes after the header, as a received message body would be.
        ByteBuffer r = new ByteBuffer(new ArraySegment<byte>(bytes, 6, bytes.Length - 6).ToArray());
        Assert.True(r.ReadBoolean());
        Assert.Equal(200, r.ReadByte());
        Assert.Equal(-5, r.ReadSByte());
        Assert.Equal(-300, r.ReadShort());
        Assert.Equal(60000, r.ReadUShort());
        Assert.Equal(-70000, r.ReadInt());
        Assert.Equal(4000000000u, r.ReadUInt());
        Assert.Equal(-1L << 40, r.ReadLong());
        Assert.Equal(ulong.MaxValue - 1, r.ReadULong());
        Assert.Equal("héllo", r.ReadString());
        Assert.Equal("voice", r.ReadVoiceString().value);
    }

    [Fact]
    public void SequenceMsgHandsMessagesAcrossThreadsInOrder()
    {
        SequenceMsg queue = new SequenceMsg();
        // The writer fills the queue from its own thread while this thread polls, so Add and Pop
        // run at the same time.
        Thread writer = new Thread(() =>
        {
            for (int i = 0; i < 250; i++) queue.Add(new MsgObject(new ByteBuffer(new[] { (byte)i })));
        });
        writer.Start();
        List<int> read = new List<int>();
        while (read.Count < 250)
        {
            // Pop returns null while the queue is empty, and the reader yields and tries again
            // rather than stopping.
            MsgObject m = queue.Pop();
            if (m != null) read.Add(m.buffer.ReadByte());
            else Thread.Yield();
        }
        writer.Join();
        // All 250 values must arrive once each, in the order written, and the queue must be empty
        // afterwards.
        for (int i = 0; i < 250; i++) Assert.Equal(i, read[i]);
        Assert.Null(queue.Pop());
    }
}
