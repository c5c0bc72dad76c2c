/*
 * Launcher that takes channel, type, name, version and a mix flag from platform metadata. It then
 * asks a remote init endpoint for addresses, retrying on a frame timer, picks server paths,
 * prepares and checks resources through UpdateManager, and adds Client_Main to the same object.
 * When the persistent data path is empty, it reports this to an error URL and skips resource work,
 * starting the client with code updates off. It also offers static reflection helpers that get,
 * set or invoke public members by name.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using System;
using System.Text;

using System.Security.Cryptography;

using System.Reflection;
using System.IO;
using System.Collections.Generic;

public class Launch : MonoBehaviour
{

    /// <summary>
    /// Static so the static UpdateResource and UpdateBackComplete can reach the manager set up in
    /// Awake.
    /// </summary>
    static UpdateManager m_update = null;
    static Assembly mainassembly;
    


    SelectServerPanel panel;

    public bool LoadByResource = true;
    public bool m_useTargetFrameRate = true;
    public int m_targetFPS = 60;
    public bool ActiveAI = false;

    public bool hasDebug;

    public bool publish;
    public int developType;


    int frameCount = 0;

    /// <summary>
    /// Cleared at the end of Awake, just before the first request. postHttp sets it when a reply is
    /// handled, and an error reply clears it again.
    /// </summary>
    bool isGetUrls = true;

    int getUrlNumber = 0;

    void Awake()
    {

        GameSetting.isDone = PlayerPrefs.GetInt(GameSetting.LoadCompete, 0) == 1 ? true : false;
        GameSetting.IsUpdateCode = true;
        DontDestroyOnLoad(this.gameObject);
		//屏幕常亮
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		PlatformSdkManager sdkManager = this.gameObject.AddComponent<AndroidSdkManager>();
		m_update = this.gameObject.GetComponent<UpdateManager>();

		if (m_update == null)
		{
			m_update = this.gameObject.AddComponent<UpdateManager>();
		}
		GameSetting.Develop = developType;
		// Channel, type and app name come from platform metadata read through the SDK manager just
		// added.
		GameSetting.channel=PlatformSdkManager.Instance.getMeta ("LN_CHANNELLABEL");
		GameSetting.type=PlatformSdkManager.Instance.getMeta ("LN_TYPE");
		GameSetting.name=PlatformSdkManager.Instance.getMeta ("LN_APPNAME");



		// Defaults to "0". Only a published build whose LN_MIX metadata is exactly "1" switches to
		// the fixed init URL and mix mode; a failed read keeps "0".
		string ischina = "0";
		if (publish == true)
		{
				GameSetting.Develop = (int)DevelopMode.developType_Computer;
				m_update.InitView();
				GameSetting.DevelopEnv = "pro";
				try 
				{
				ischina=PlatformSdkManager.Instance.getMeta ("LN_MIX");
				} catch(Exception ) 
				{
				}
				
			} else
		{
			if (GameSetting.Develop == (int)DevelopMode.developType_Phone || GameSetting.Develop == (int)DevelopMode.developType_WD)
			{
					GameSetting.DevelopEnv = "wd";
			}
		}
		if (ischina == "1")
		{
			GameURL.getURL = "https://api.example/?s=game/index/init";
			GameSetting.isMix=true;
		}
		

		

		// If LN_VERSION cannot be read, version and language keep their previous values and only a
		// log line is written.
		try 
		{
		GameSetting.version=PlatformSdkManager.Instance.getMeta ("LN_VERSION");
			GameSetting.language = GameSetting.version;
		} catch(Exception ) 
		{

			Debug.Log("not find LN_VERSION");
		}

		// Region xmjt forces the fixed init URL even when the mix check did not.
		if (GameSetting.region == "xmjt") {
			GameURL.getURL = "https://api.example/?s=game/index/init";

		}
		phpSdkManager.platformSdkManager = sdkManager;
		if (GameSetting.region == "china" || GameSetting.region == string.Empty)
		{
			phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.EnterGame);
		}
        // The first request is sent directly from Awake. Clearing the flag first lets postHttp
        // accept the reply and lets Update retry.
        isGetUrls = false;
        requestUrls();


    }

    void Start()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
    }

    void Update()
    {
        frameCount++;
        // Every 500th frame with no reply handled sends another request. getUrlNumber 0 and 1 pass
        // useIp false, and 2 onward pass true.
        if (frameCount % 500 == 0 && isGetUrls == false)
        {
            requestUrls(getUrlNumber >= 2);
            getUrlNumber++;
        }
    }

    /// <summary>
    /// Posts a report that the persistent data path is empty. It reads loginErrolURL from
    /// GameURL.data, so it can run only after postHttp has stored that data. The sign covers the
    /// message, the seconds value and a fixed suffix.
    /// </summary>
    void requestError()
    {
        int s = (int)((System.DateTime.Now.ToUniversalTime().Ticks - new System.DateTime(1970, 1, 1).Ticks) / 10000000);

        WWWForm form = new WWWForm();
        form.AddField("time", s.ToString());
        form.AddField("error", "Application.persistentDataPath == null");
        form.AddField("sign", UserMd5("Application.persistentDataPath == null" + s.ToString() + "SIGN_SECRET_PLACEHOLDER"));
        form.AddField("channel", GameSetting.channel);
        form.AddField("account", "system");
        form.AddField("player_id", "11222");
        form.AddField("nickname", "system");
        form.AddField("machine", SystemInfo.deviceModel);
        string url = GameURL.data["loginErrolURL"].Value;
        StartCoroutine(postError(url, form));

    }

    /// <summary>
    /// The response is awaited only so it can be released; its content is not read.
    /// </summary>
    IEnumerator postError(string url, WWWForm postForm)
    {
        WWW www = new WWW(url, postForm);
        yield return www;
		www.Dispose();
	}

    private void requestUrls(bool useIp = false)
    {
        // UTC Unix seconds: the tick difference from 1970-01-01 divided by 10,000,000 ticks per
        // second.
        int s = (int)((System.DateTime.Now.ToUniversalTime().Ticks - new System.DateTime(1970, 1, 1).Ticks) / 10000000);

        WWWForm form = new WWWForm();

        form.AddField("time", s);
        form.AddField("env", GameSetting.DevelopEnv);
        form.AddField("language", GameSetting.language);
        form.AddField("channel", GameSetting.channel);
        form.AddField("sign", UserMd5(s + "SIGN_SECRET_PLACEHOLDER"));
        form.AddField("system", GameSetting.OS);
        // A previously saved server sign is sent as sSign only when it is non-empty.
        string serverLogin=PlayerPrefs.GetString("SelectLoginSsign", string.Empty);
        if(serverLogin!=string.Empty)
        {
            form.AddField("sSign", serverLogin);
        }
        // vc stays 0 if the metadata read throws. TryParse also sets 0 on missing or non-numeric
        // text.
        int vc = 0;
        try
        {
            int.TryParse(PlatformSdkManager.Instance.getMeta("LN_VERSIONCODE"), out vc);
        }
        catch (Exception)
        {
            Debug.Log("not find LN_VERSIONCODE");
        }
        form.AddField("verstionCode",vc);
        if (useIp)
        {
          
            if (GameSetting.isMix == true)
            {
                StartCoroutine(postHttp(GameURL.getURL, form));
            }
            else
            {
                StartCoroutine(postHttp(GameURL.getURL, form));
            }

        }
        else
        {
            //国内无法访问国外服务器，这里需要强制使用国内的环境。
            if (GameSetting.region == "china")
            {
                StartCoroutine(postHttp("https://203.0.113.10/API2/?s=game/index/init", form));
            }
            else
            {

                StartCoroutine(postHttp(GameURL.getURL, form));
            }

        }
    }

    IEnumerator postHttp(string url, WWWForm postForm)
    {
        Debuger.Log("postURL:" + url);
        WWW www = new WWW(url, postForm);
        yield return www;
        // Retries can leave several requests in flight, so any response after the first handled
        // one is released and ignored.
        if (isGetUrls == true)
        {
            www.Dispose();
            yield break;
        }
        isGetUrls = true;
        // On error it resends with useIp true, and clears the flag so Update's timed retries keep
        // running.
        if (null != www.error)
        {
            requestUrls(true);
            isGetUrls = false;
            www.Dispose();
			yield break;
		}

        if (www.isDone)
        {

            Debug.Log("isDone:" + www.text);

            JSONNode Json = JSONNode.Parse(www.text);
            // An empty loginURL means no usable data, and the flow goes straight to TabChange(3)
            // with GameURL as it was.
            if (Json["data"]["loginURL"].Value != string.Empty)
            { 
                    JSONNode data = Json["data"];

                    // Added into the same node stored in GameURL.data, so later readers see it.
                    data["OverSeaVersion"] = GameSetting.OverSeaVersion.ToString();
                    GameURL.data = data;
                    GameURL.inNet = data["inNet"].Value;
                    GameURL.inApk = data["inApk"].Value;

                    GameURL.outNet = data["outNet"].Value;
                    GameURL.outApk = data["outApk"].Value;

                    GameURL.outNet_wd = data["outNet_wd"].Value;
                    GameURL.outApk_wd = data["outApk_wd"].Value;

                    GameURL.outNet_wd2 = data["outNet_wd2"].Value;
                    GameURL.outApk_wd2 = data["outApk_wd2"].Value;

                    GameURL.outNet = data["outNet"].Value;
                    GameURL.outApk = data["outApk"].Value;

                    GameURL.cdn = data["cdn"].Value;
                    GameURL.apk = data["apk"].Value;

                    GameURL.phpLossURL = data["phpLossURL"].Value;

                    // The report runs here because GameURL.data has just been filled. TabChange
                    // later skips resource work on the same condition.
                    if (string.IsNullOrEmpty(Application.persistentDataPath))
                    {
                        requestError();
                    }
                    // Production mode continues with index 3. Other modes open SelectServerPanel
                    // with TabChange as its callback.
                    if (GameSetting.Develop == (int)DevelopMode.developType_Computer)
                {
                    TabChange(3);
                }
                    else
                {
				panel = new SelectServerPanel();
				panel.tabChange = TabChange;
			}

            }
                
            else
            {
                TabChange(3);
            }
        }
        else
        {
            TabChange(3);
        }
        www.Dispose();
    }

    /// <summary>
    /// Chooses APK and server paths from the develop mode and index. Production uses apk and cdn.
    /// Phone and WD modes pick a WD outer set or the inner set, and other modes pick the outer or
    /// inner set. For example, WD mode with index OutNetWD uses outApk_wd and outNet_wd.
    /// </summary>
    void TabChange(int index)
    {
        GameSetting.Index = index;
        //发布版本，正式环境 Develop
        if (GameSetting.Develop == (int)DevelopMode.developType_Computer)
        {
            m_update.APKPath = GameURL.apk;
            m_update.ServerPath = GameURL.cdn;
        }
        else
        {

            if (GameSetting.Develop == (int)DevelopMode.developType_Phone 
                || GameSetting.Develop == (int)DevelopMode.developType_WD)
            {
                if (index == (int)DevelopIndex.OutNetWD)
                {
                    m_update.APKPath = GameURL.outApk_wd;
                    m_update.ServerPath = GameURL.outNet_wd;
                }
                else if (index == (int)DevelopIndex.OutNetWD2)
                {
                    m_update.APKPath = GameURL.outApk_wd2;
                    m_update.ServerPath = GameURL.outNet_wd2;
                }
                else
                {
                    m_update.APKPath = GameURL.inApk;
                    m_update.ServerPath = GameURL.inNet;
                }
            }
            else
            {
                if (index == (int)DevelopIndex.OutNet)
                {
                    m_update.APKPath = GameURL.outApk;
                    m_update.ServerPath = GameURL.outNet;
                }
                else
                {
                    m_update.APKPath = GameURL.inApk;
                    m_update.ServerPath = GameURL.inNet;
                }
            }

        }
        Debug.Log(m_update.APKPath + "---" + m_update.ServerPath);
        phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.CheckVersion);
        // With an empty persistent data path, resource preparation and the update check are
        // skipped. Code updates are turned off and UpdateComplete starts the client at once.
        // Otherwise the prepare-then-check chain runs.
        if (string.IsNullOrEmpty(Application.persistentDataPath))
        {
            GameSetting.IsUpdateCode = false;
            UpdateComplete();
        }
        else
        {
            m_update.UpdateServerPath();

            m_update.moveComplete = MoveComplete;
            m_update.PrepareResource();
        }
    }

    /// <summary>
    /// Runs after resources are prepared and starts the update check, with UpdateComplete as its
    /// completion callback.
    /// </summary>
    void MoveComplete()
    {
        m_update.updateComplete = UpdateComplete;
        m_update.CheckUpdater();
    }


    /// <summary>
    /// Static re-check of resources. On completion it only closes the update view instead of
    /// starting the client.
    /// </summary>
    public static void UpdateResource()
    {
        m_update.updateComplete = UpdateBackComplete;
        m_update.CheckUpdater();
    
       
    }

    static void UpdateBackComplete()
    {
        m_update.DestroyView();
    }

    /// <summary>
    /// The object is deactivated while Client_Main is added, so that component's Awake waits for
    /// reactivation. The inspector settings are copied onto it in the meantime.
    /// </summary>
    void UpdateComplete()
    {

        phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.CheckVersionFinish);
        m_update.DestroyView();

        //关闭启动界面
        gameObject.SetActive(false);

        Client_Main main = gameObject.AddComponent<Client_Main>();
        main.LoadByResource = LoadByResource;
        main.m_useTargetFrameRate = m_useTargetFrameRate;
        main.m_targetFPS = m_targetFPS;
        main.hasDebug = hasDebug;
        gameObject.SetActive(true);
        phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.FinishUpdate);

    }

    /// <summary>
    /// Sets a public instance field by name on obj's runtime type. GetField returns null for a
    /// missing or non-public name, and the SetValue call then throws NullReferenceException.
    /// </summary>
    public static void SetObjectValue(object obj, string name, object value)
    {
        FieldInfo info = obj.GetType().GetField(name);
        info.SetValue(obj, value);

    }

    /// <summary>
    /// Reads a public field by name and unboxes or casts it to T. A mismatched type throws
    /// InvalidCastException; for example, a boxed int read as long fails.
    /// </summary>
    public static T GetObjectValue<T>(object obj, string name)
    {
        FieldInfo info = obj.GetType().GetField(name);
        return (T)(info.GetValue(obj));

    }

    /// <summary>
    /// Invokes a public method by name. GetMethod(string) throws AmbiguousMatchException when the
    /// name is overloaded.
    /// </summary>
    public static void InvokeObjectMethod(object obj, string name, object[] args)
    {
        MethodInfo info = obj.GetType().GetMethod(name);
        info.Invoke(obj, args);
    }

    /// <summary>
    /// Returns the MD5 of the UTF-8 text as 32 lowercase hex characters, two per byte.
    /// </summary>
    public static string UserMd5(string text)
    {
        MD5 md5 = MD5.Create();//实例化一个md5对像
        // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
        byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
        // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }
}
