/*
 * Launcher that runs before the game client. It reads a bundled config file, asks a remote init
 * endpoint for server and download addresses, and picks an update path. It then lets UpdateManager
 * prepare and check resources, and finally adds Client_Main to the same object. Control passes by
 * coroutine and callback: loadSettingConfig, requestUrls, postHttp, TabChange (directly or via
 * SelectServerPanel), PrepareResource, MoveComplete, CheckUpdater, UpdateComplete. isGetUrls and
 * frameCount drive the retries: while no reply has been handled, Update resends the request every
 * 500 frames.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
using System;


public class IphoneLaunch : MonoBehaviour
{

    /// <summary>
    /// Static so the static UpdateResource and UpdateBackComplete reach the UpdateManager set up in
    /// Awake.
    /// </summary>
    static UpdateManager m_update = null;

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
    /// True while no request is wanted. It starts true so Update does not retry before the config
    /// is read, and is cleared just before the first request. postHttp sets it on a reply; an error
    /// reply clears it again so retries continue.
    /// </summary>
    bool isGetUrls = true;

    /// <summary>
    /// Counts timed retries. From value 2 onward, requests go to the initIP address instead of the
    /// init URL.
    /// </summary>
    int getUrlNumber = 0;

    void Awake()
    {

        // A stored 1 under GameSetting.LoadCompete gives true; any other value, or no value, gives
        // false.
        GameSetting.isDone = PlayerPrefs.GetInt(GameSetting.LoadCompete, 0) == 1 ? true : false;
        GameSetting.IsUpdateCode = true;
        DontDestroyOnLoad(this.gameObject);
        //屏幕常亮
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


        // The AndroidSdkManager is added on every platform. It is handed to phpSdkManager below,
        // before any statistics are sent.
        PlatformSdkManager sdkManager = this.gameObject.AddComponent<AndroidSdkManager>();
        m_update = this.gameObject.GetComponent<UpdateManager>();

        // Reuses an UpdateManager already on the object and adds one only if it is missing.
        if (m_update == null)
        {
            m_update = this.gameObject.AddComponent<UpdateManager>();
        }
        //最新开发模式处理
        GameSetting.Develop = developType;
        // publish overrides the inspector developType with the production mode and env "pro", and
        // shows the update view. Otherwise phone and WD modes get env "wd", and other modes keep
        // whatever DevelopEnv held.
        if (publish)
        {
            GameSetting.Develop = (int)DevelopMode.developType_Computer;
            m_update.InitView();
            GameSetting.DevelopEnv = "pro";

        }
        else
        {
            if (GameSetting.Develop == (int)DevelopMode.developType_Phone || GameSetting.Develop == (int)DevelopMode.developType_WD)
            {
                GameSetting.DevelopEnv = "wd";
            }
        }

        phpSdkManager.platformSdkManager = sdkManager;
        if (GameSetting.region == "china" || GameSetting.region == string.Empty)
        {
            phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.EnterGame);
        }

        // No request is sent from Awake. The config coroutine sends the first one after the file
        // is read.
        StartCoroutine(loadSettingConfig());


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
        // Retry pacing: with no reply handled, frames 500, 1000 and 1500 send requests with
        // getUrlNumber 0, 1 and 2. The third of these is the first to use the IP address.
        if (frameCount % 500 == 0 && isGetUrls == false)
        {
            requestUrls(getUrlNumber >= 2);
            getUrlNumber++;
        }
    }
    IEnumerator loadSettingConfig()
    {
        string url;

        // Builds the iosconfig.txt location per platform: inside the APK on Android, the Raw
        // folder on iOS, and streaming assets on any other platform.
        if (Application.platform == RuntimePlatform.Android)
        {
            url = "jar:file://" + Application.dataPath + "!/assets" + "/" + "iosconfig.txt";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            url = "file:" + Application.dataPath + "/" + "Raw" + "/" + "iosconfig.txt";

        }
        else
        {
            url = "file:///" + Application.streamingAssetsPath + "/" + "iosconfig.txt";

        }

        WWW www = new WWW(url);

        yield return www;
        // A failed read stops the launch. The alert's only action quits the application, and no
        // request is sent.
        if (null != www.error)
        {
            if (alertView == null)
            {
                alertView = new AlertPanel();
            }
            alertView.show("Update failed, please check the network!!!", "Confirm", () =>
            {
                Application.Quit();
            });
            yield break;
        }

        if (www.isDone)
        {
            Debug.Log("isDone:" + www.text);
            JSONNode Json = JSONNode.Parse(www.text);
            GameSetting.name = Json["name"].Value;
            GameSetting.channel = Json["channel"].Value;
            GameSetting.language = Json["language"].Value;
            GameSetting.bundleId = Json["bundleId"].Value;
            GameURL.getURL = Json["init"].Value;

            // For region xmjt, the init URL from the config is replaced by a fixed one.
            if (GameSetting.region == "xmjt")
            {
                GameURL.getURL = "https://api.example/?s=game/index/init";

            }
            GameSetting.rank = Json["rank"].Value;
            GameURL.getINITIP = Json["initIP"].Value;
            GameURL.gameId = Json["gameId"].Value;


            Debug.Log(GameSetting.name + "  --  " + GameSetting.channel + "--" + GameSetting.language + "--" + GameSetting.versionCode);
            // Clearing the flag before the first request lets postHttp accept its reply and lets
            // Update retry if none comes.
            isGetUrls = false;
            requestUrls();
        }
    }

    private void requestUrls(bool useIp = false)
    {
        // Current UTC time in whole Unix seconds: the tick difference from 1970-01-01 divided by
        // 10,000,000 ticks per second. For example, 17,000,000,000,000,000 ticks give
        // 1,700,000,000.
        int s = (int)((System.DateTime.Now.ToUniversalTime().Ticks - new System.DateTime(1970, 1, 1).Ticks) / 10000000);

        WWWForm form = new WWWForm();

        form.AddField("time", s);
        form.AddField("env", GameSetting.DevelopEnv);
        form.AddField("language", GameSetting.language);
        form.AddField("channel", GameSetting.channel);
        form.AddField("verstionCode", GameSetting.versionCode);
        // sign is the lowercase hex MD5 of the seconds value followed by a fixed suffix, so it
        // changes every second.
        form.AddField("sign", UserMd5(s + "SIGN_SECRET_PLACEHOLDER"));
        form.AddField("system", GameSetting.OS);
        form.AddField("gameId", GameURL.gameId);
        // useIp sends to the initIP address read from the config; otherwise the request goes to
        // the init URL.
        if (useIp)
        {
            StartCoroutine(postHttp(GameURL.getINITIP, form));
        }
        else
        {
            StartCoroutine(postHttp(GameURL.getURL, form));
        }


    }

    IEnumerator postHttp(string url, WWWForm postForm)
    {
        Debuger.Log("postURL:" + url);
        WWW www = new WWW(url, postForm);
        yield return www;
        // Several requests can be in flight because of the retries. Once one reply has been
        // handled, later responses are released and ignored.
        if (isGetUrls == true)
        {
            www.Dispose();
            yield break;
        }
        isGetUrls = true;
        // On error it sends again at once to the IP address, and clears the flag so the timed
        // retries in Update also keep going.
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
            // An empty loginURL counts as no usable data. The flow then goes straight to
            // TabChange(3) with whatever addresses GameURL already held.
            if (Json["data"]["loginURL"].Value != string.Empty)
            {
                JSONNode data = Json["data"];

                // The value is added to the same node stored as GameURL.data, so later readers of
                // GameURL.data see it too.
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

                // A server versionCode above the app's stops loading behind a prompt: Update opens
                // the apk address and Cancel quits. int.Parse throws if the field is not an
                // integer.
                if (int.Parse(data["versionCode"].Value) > GameSetting.versionCode)
                {
                    if (alertView == null)
                    {
                        alertView = new AlertPanel();
                    }
                    alertView.show("Your version is too old, please update to the latest version!", "Update", "Cancel", () =>
                    {
                        string apk = data["apk"].Value;
                        Application.OpenURL(apk);
                        alertView = null;
                    }, () =>
                    {
                        Application.Quit();
                        alertView.Destory();
                        alertView = null;
                    });
                    www.Dispose();
                    yield break;
                }

                // Production mode goes straight to index 3. Other modes open SelectServerPanel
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


    AlertPanel alertView;


    /// <summary>
    /// Maps the develop mode and index to the APK and server paths. Production always uses apk and
    /// cdn. Phone and WD modes choose between the two WD outer sets and the inner set; other modes
    /// choose between the outer and inner sets. For example, phone mode with OutNetWD2 uses
    /// outApk_wd2 and outNet_wd2, and any other index falls back to inApk and inNet.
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
        PlatformSdkManager.Instance.stat_init();
        phpSdkManager.Instance.sendStatistics(string.Empty, (int)statisticsType.CheckVersion);

        // Both paths must be set before UpdateServerPath. moveComplete is assigned before
        // PrepareResource so that its completion reaches MoveComplete.
        m_update.UpdateServerPath();

        m_update.moveComplete = MoveComplete;
        m_update.PrepareResource();
    }

    /// <summary>
    /// Second stage: once resources are prepared, it checks for updates with UpdateComplete as the
    /// completion callback.
    /// </summary>
    void MoveComplete()
    {
        m_update.updateComplete = UpdateComplete;
        m_update.CheckUpdater();
    }

    /// <summary>
    /// Static entry for a later resource check. It reuses the same UpdateManager, but on completion
    /// it only closes the update view instead of starting the client.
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
    /// Deactivating the object before adding Client_Main delays that component's Awake until
    /// reactivation. This lets the inspector settings be copied onto it first, so Awake reads the
    /// copied values.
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
    /// Lowercase hex MD5 of the text's UTF-8 bytes. The 16 hash bytes become 32 characters, each
    /// byte written as two digits (byte 10 becomes "0a").
    /// </summary>
    public static string UserMd5(string text)
    {
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();//实例化一个md5对像
        // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
        byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
        // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }


}
