/*
 * MonoBehaviour that hosts the Client singleton. On Awake it applies global settings (frame rate,
 * screen sleep, logging, persistence across scenes), ensures an SDK manager exists, and starts
 * Client.Initialize as a coroutine. Every later Unity callback is forwarded to Client only when
 * Client exists and reports inited. Frames and events that arrive while initialization is still
 * running are skipped.
 */
using UnityEngine;

public class Client_Main : MonoBehaviour
{
    private Client m_client;

    public bool m_useTargetFrameRate = true;
    public int m_targetFPS = 60;

    public bool hasDebug = true;

    /// <summary>
    /// Static copy of the LoadByResource inspector value, taken in Awake. Code without a reference
    /// to this component can read it.
    /// </summary>
    public static bool IsLoadByResource = true;
    public bool LoadByResource = true;

    public float DetlaTime = 0.0f;
    public float UnscaledDeltaTime = 0.0f;

	public bool debugDelay = false;
	public static bool IsDebugDelay = false;

	public static bool DisableGUIthings = false;
	public static bool isPause = false;
	public bool CheckRenderObject = false;

	private bool _hasSetResolution;

    private void Awake()
    {
        // 初始化
        SystemGlobalSetting.Instance.Initialize();
        IsLoadByResource = LoadByResource;

        if (m_useTargetFrameRate)
        {

            Application.targetFrameRate = m_targetFPS;
        }
		//屏幕常亮
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		//是否打印日志
		Debuger.EnableLog = false;

		Debuger.EnableLog = hasDebug;
		// Keeps this component's object and the scene's UI Root alive across scene loads, so the
		// client outlives level changes.
		DontDestroyOnLoad(this);
        DontDestroyOnLoad(GameObject.Find("UI Root"));
  
		PlatformSdkManager sdkmanager = PlatformSdkManager.Instance;
		// Adds an SDK manager only when no instance is registered yet, and hands the new one to
		// phpSdkManager.
		if (sdkmanager == null) {

			phpSdkManager.platformSdkManager = this.gameObject.AddComponent<PlatformSdkManager>();
		}


        m_client = Singleton<Client>.Instance;
        // Initialization spans several frames. Update, LateUpdate and the other forwards stay idle
        // until it sets inited.
        StartCoroutine(m_client.Initialize(this));

		SingletonEventDispatcher<EventManager>.Instance.dispatchEvent(EventName.shouldUseLowFps, true);

		Shader.globalMaximumLOD = 200;

    }

    private void sdkCallBack(string str)
    {
    }

	void OnApplicationFocus(bool focusStatus){
	}

    void initbugly()
    {

    }

    void Update()
    {
		if (m_client != null && m_client.inited)
        {
            m_client.MainLoop();
        }
    }

    void LateUpdate()
    {
        if (m_client != null && m_client.inited)
        {
            m_client.LateUpdate();
        }
    }

    void OnApplicationQuit()
    {
        if (m_client != null && m_client.inited)
        {
            m_client.UnInitialize();
        }
    }

    void OnDestroy()
    {

    }


	float accum = 0; 
	int frames = 0;
	float time =0; 

	private float _lastRealTime;

	private float _wakeuptime;

    #region Application

    void OnLevelWasLoaded(int level)
    {
        if (m_client != null && m_client.inited)
        {
            m_client.OnLevelWasLoaded(level);
        }
    }
    void OnApplicationPause(bool pauseStatus)
    {
        if (m_client != null && m_client.inited)
        {
            m_client.OnApplicationPause(pauseStatus);
        }
    }
    #endregion
}
