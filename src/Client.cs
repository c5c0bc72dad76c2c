/*
 * Singleton that starts the game's runtime and then drives it every frame. Client_Main runs
 * Initialize as a coroutine. Initialize sets up the event dispatcher and the loading panel, takes
 * the socket, and waits for config loading and then Lua loading. It then hooks error logs into
 * Lua, initializes LuaClient and the resource config, and sets inited last. Client_Main forwards
 * its frame, quit, level and pause callbacks here only once inited is true.
 */
using LuaInterface;
using System.Collections;
using UnityEngine;

public class Client : Singleton<Client>
{


    private Client_Main m_clientMain;

    private LuaUnitySocket socket;

    public int step = 0;


    /// <summary>
    /// Set only as the final step of Initialize. It is the gate Client_Main checks before every
    /// forwarded call.
    /// </summary>
    public bool inited = false;

    public static UpdatePanel loadView;

    public Client() { }

    public IEnumerator Initialize(Client_Main clientMain)
    {

        m_clientMain = clientMain;
        //初始化事件派发
        SingletonEventDispatcher<EventManager>.Instance.Initialize();
        //初始化加载界面
        InitView();


        socket = LuaUnitySocket.GetInstance();

        //加载配置
        Coroutine config = new Coroutine(ConfigManager.LoadConfig());
        // Polls the wrapped config coroutine each frame. Lua loading starts only after config
        // loading has stopped running.
        while (config.Running)
        {
            yield return null;
        }
        // 加载LUA
        Coroutine lua = new Coroutine(LuaManager.LoadLua());
        while (lua.Running)
        {
          
            yield return null;
        }
        // getLuaErrorLog calls into LuaClient, so it is hooked in only after the Lua scripts have
        // loaded.
        Application.RegisterLogCallback(getLuaErrorLog);

        Singleton<LuaClient>.Instance.Init();
        Singleton<ResourceConfigManager>.Instance.Initialize();

        yield return null;
        inited = true;
    }

    private static GameObject bgEffect = null;
    /// <summary>
    /// Creates the panel only when none exists, so repeated calls re-initialise one panel instead
    /// of making another.
    /// </summary>
    public static void InitView()
    {
        if (loadView == null)
        {
            loadView = new UpdatePanel();

        }
        loadView.InitView(true, "Resource loading, please wait…", string.Empty);
    }

    public static void DestroyView()
    {
        if (loadView != null)
        {
            loadView.Destory();
            loadView = null;
        }
        if (bgEffect != null)
        {
            GameObject.DestroyImmediate(bgEffect);
            bgEffect = null;
        }
	}


	/// <summary>
	/// Log callback that forwards only Error and Exception entries. It sends them as Lua event -2,
	/// with the log type, message, stack trace and Lua's traceback on separate lines.
	/// </summary>
	public void getLuaErrorLog(string logString, string stackTrace, LogType type)
	{
		if (type == LogType.Error || type == LogType.Exception)
		{
			string log= Singleton<LuaClient>.Instance.CallTraceError();
			Singleton<LuaClient>.Instance.dispatchEvent(new object[] { -2, type.ToString() + "\n" + logString + "\n" + stackTrace + "\n" + log});
		}
	}

    public override void UnInitialize()
    {

        Singleton<LuaClient>.Instance.OnDestroy();

        socket.Closed();

        //是否打印日志
        Debuger.EnableLog = false;

    }
    public void MainLoop()
    {
        float tick = Time.deltaTime;
        SingletonEventDispatcher<EventManager>.Instance.dispatchEvent(EventName.GameLoop, tick);

        socket.updateMSG();

        Singleton<LuaClient>.Instance.Update();
        // Counts completed MainLoop calls, one per frame once initialized.
        step++;

    }
    public void LateUpdate()
    {
        float tick = Time.deltaTime;
        Singleton<LuaClient>.Instance.LateUpdate();
        SingletonEventDispatcher<EventManager>.Instance.dispatchEvent(EventName.GameLoopLaterUpdate, tick);
    }

    //Application级别函数

    #region Application
    public void OnLevelWasLoaded(int level)
    {
        Singleton<LuaClient>.Instance.OnLevelWasLoaded(level);
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        Singleton<LuaClient>.Instance.OnApplicationPause(pauseStatus);
    }
    #endregion

    public Client_Main ClientMain
    {
        get { return m_clientMain; }
    }

}
