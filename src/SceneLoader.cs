/*
 * Switches scene asynchronously through a state machine that moves forward once per OnUpdate call,
 * so the owner must call OnUpdate every frame. Start arms it. Later frames load an empty scene,
 * unload unused assets, read the scene's JSON config, collect asset bundle dependencies when not
 * loading from resources, load the target scene, run the completion handler and release the
 * preloaded dependencies. Each step sets the status to Nothing while its coroutine or request is
 * in flight, and its callback sets the next StepN value for a later OnUpdate to pick up. progress
 * weighs the live async operations into a single figure.
 */
using System;
using System.Collections;
using UnityEngine;

public class SceneLoader
{
    public delegate void VoidDelegate();

    /// <summary>
    /// Nothing means idle or waiting on a callback. Step6Complete is never assigned in this class.
    /// </summary>
    private SceneLoader.StepStatus _currentStatus;

    protected int _sceneId;

    public string _sceneName;

    protected bool _isLoginScene;

    protected AssetBundleDep _preloadResources;

    public SceneLoader.VoidDelegate OnLoadLevelCompleteHandler;

    public SceneLoader.VoidDelegate OnStartLoadEmptyHandler;

    private System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();

    protected bool _active = true;

    /// <summary>
    /// Starts as an empty instance and is replaced only when a config exists. Start does not reset
    /// it, so a missing config leaves the previous scene's data and music in place.
    /// </summary>
    protected SceneResData _sceneData = new SceneResData();

    protected string _sceneMusic = string.Empty;

    public Vector3 m_sceneMin = Vector3.zero;

    public Vector3 m_sceneMax = Vector3.zero;

    public AsyncOperation _unLoadAsync;

    private LevelType _levelType;

    public AsyncOperation _loadEmptyAsync;

    public AsyncOperation _loadLevelAsync;

    /// <summary>
    /// Refreshed from Client_Main on every Start. When true, dependency collection and InitLevelDep
    /// are skipped.
    /// </summary>
    public bool isLoadByResource = true;

    public SceneLoader()
    {
        this._unLoadAsync = null;
        this._loadEmptyAsync = null;
        this._loadLevelAsync = null;
    }

    public void Start(string sceneName, bool loginScene = false)
    {
        this.isLoadByResource = Client_Main.IsLoadByResource;
        this._sceneName = sceneName;
        this._isLoginScene = loginScene;
        this._preloadResources = null;
        this._unLoadAsync = null;
        this._loadEmptyAsync = null;
        this._loadLevelAsync = null;
        // The next OnUpdate begins with the empty-scene load. A coroutine still running from an
        // earlier Start will still fire its callback and set the status.
        this._currentStatus = SceneLoader.StepStatus.Step0Complete;
    }

    public void OnUpdate()
    {
        if (this._currentStatus != SceneLoader.StepStatus.Nothing)
        {
            // Logs on every frame in which a step is pending, not only on transitions.
            Debuger.Log("CurrentStatus" + this._currentStatus);
        }
        switch (this._currentStatus)
        {
            case SceneLoader.StepStatus.Nothing:
                break;
            case SceneLoader.StepStatus.Step0Complete:
                Debug.Log("Step0Complete");
                this.LoadEmptyLevel();
                break;
            case SceneLoader.StepStatus.Step1Complete:
                Debug.Log("Step1Complete");
                this.StartUnloadUnusedAssets(new SceneLoader.VoidDelegate(this.OnUnloadUnusedAssetsComplete));
                break;
            case SceneLoader.StepStatus.Step2Complete:
                Debug.Log("Step2Complete");
                // ParseSceneConfig sets Nothing first. In resource mode CollectDepComplete then
                // sets Step3Complete within the same frame, so the level load starts on the next
                // OnUpdate.
                this.ParseSceneConfig();
                if (this.isLoadByResource)
                {
                    this.CollectDepComplete(null);
                }
                else
                {
                    this.CollectDepAssets();
                }
                break;
            case SceneLoader.StepStatus.Step3Complete:
                Debug.Log("Step3Complete");
                if (!this.isLoadByResource)
                {
                    // In bundle mode every collected dependency is loaded before the target scene
                    // begins loading.
                    this.InitLevelDep(this._preloadResources);
                }
                this.StartLoadLevelAsync(this._sceneName, new SceneLoader.VoidDelegate(this.OnLoadLevelAsyncComplete), LevelType.NewLevel);
                break;
            case SceneLoader.StepStatus.Step4Complete:
                Debug.Log("Step4Complete");
                this.LoadLevelComplete();
                break;
            case SceneLoader.StepStatus.Step5Complete:
                Debug.Log("Step5Complete");
                this.OnSceneResLoaded();
                break;
        }
    }

    private void LoadEmptyLevel()
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        if (this.OnStartLoadEmptyHandler != null)
        {
            this.OnStartLoadEmptyHandler();
        }
        // These are torn down after the start handler runs and before the step 1 unload.
        Singleton<ResourceManager>.Instance.UnInitialize();
        Singleton<CharacterBuilderManager>.Instance.Clear();
        Singleton<NPCBuilderManager>.Instance.Clear();
        Singleton<ItemBuilderManager>.Instance.Clear();
        this.StartLoadLevelAsync("EmptyScene", new SceneLoader.VoidDelegate(this.OnLoadEmptyLevelComplete), LevelType.EmptyLevel);
    }

    protected void OnLoadEmptyLevelComplete()
    {
        this._currentStatus = SceneLoader.StepStatus.Step1Complete;
    }

    private void StartLoadLevelAsync(string name, SceneLoader.VoidDelegate callBack, LevelType type)
    {
        // The status is cleared even when name is empty. In that case no coroutine starts,
        // callBack never runs, and the loader stays idle until Start is called again.
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        if (!string.IsNullOrEmpty(name))
        {
            SingletonManager<CoroutineCreator>.Instance.StartCoroutine(this.LoadLevelAsync(name, callBack, type));
        }
    }

    private IEnumerator LoadLevelAsync(string sceneName, SceneLoader.VoidDelegate callBack, LevelType type)
    {
        this._levelType = type;
        switch (type)
        {
            case LevelType.EmptyLevel:
                // Application.LoadLevelAsync replaces the current scene. Yielding on the operation
                // resumes the coroutine only once it finishes, and the operation is kept in a
                // field so progress can read it meanwhile.
                this._loadEmptyAsync = Application.LoadLevelAsync(sceneName);
                yield return this._loadEmptyAsync;
                break;
            case LevelType.NewLevel:
                this._loadLevelAsync = Application.LoadLevelAsync(sceneName);
                yield return this._loadLevelAsync;
                break;
        }
        // The callback sets the next status, which is how the coroutine hands control back to
        // OnUpdate.
        if (callBack != null)
        {
            callBack();
        }
        yield break;
    }

    private void StartUnloadUnusedAssets(SceneLoader.VoidDelegate callBack)
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        SingletonManager<CoroutineCreator>.Instance.StartCoroutine(this.UnloadUnusedAssets(callBack));
    }

    private void OnUnloadUnusedAssetsComplete()
    {
        this._currentStatus = SceneLoader.StepStatus.Step2Complete;
    }

    private void ParseSceneConfig()
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        // The config is looked up by scene name. When none is found, _sceneData and _sceneMusic
        // keep their earlier values.
        TextFileHolder config = Singleton<ResourceConfigManager>.Instance.GetConfig(this._sceneName);
        if (config != null)
        {
            this._sceneData = LitJson.JsonMapper.ToObject<SceneResData>(config.content);
            this._sceneMusic = this._sceneData.mMusicPath;
        }
    }

    private void CollectDepAssets()
    {
        System.Collections.Generic.List<string> preloadPaths = new System.Collections.Generic.List<string>();
        // Only the path of each preload entry is passed on, and mPreloadObjs must not be null
        // here.
        int count = this._sceneData.mPreloadObjs.Count;
        for (int i = 0; i < count; i++)
        {
            ResourceData resourceData = this._sceneData.mPreloadObjs[i];
            preloadPaths.Add(resourceData.mPath);
        }
        // CollectDepComplete is the completion callback, and it moves the machine to step 3. The
        // returned set is kept so that step 3 can load it and progress can count completed assets.
        this._preloadResources = AssetBundleManager.instance.GetCollectDepAsset(this._sceneData.mSceneData.mPath, preloadPaths, new AssetBundleDep.AssetCollectDepComplete(this.CollectDepComplete), AssetQuality.High);
        AssetBundleManager.SetMaxThreadNum(4);
    }

    protected void CollectDepComplete(AssetBundleDep assetDep)
    {
        // The argument is ignored; step 3 reads the dependency set from _preloadResources.
        this._currentStatus = SceneLoader.StepStatus.Step3Complete;
    }

    protected void InitLevelDep(AssetBundleDep assetDep)
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        if (assetDep != null)
        {
            assetDep.LoadAll();
            if (Camera.main != null)
            {
                Camera.main.gameObject.SetActive(false);
            }
        }
    }

    protected void OnLoadLevelAsyncComplete()
    {
        this._currentStatus = SceneLoader.StepStatus.Step4Complete;
    }

    protected void LoadLevelComplete()
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        if (this.OnLoadLevelCompleteHandler != null)
        {
            this.OnLoadLevelCompleteHandler();
        }
        // Step5Complete is set only after the handler returns, so dependencies are released on the
        // following frame.
        this._currentStatus = SceneLoader.StepStatus.Step5Complete;
    }

    protected void OnSceneResLoaded()
    {
        this._currentStatus = SceneLoader.StepStatus.Nothing;
        if (this._preloadResources != null)
        {
            // Once this is null, progress drops its preload term back to zero.
            this._preloadResources.Clear();
            this._preloadResources = null;
        }
    }

    public float progress
    {
        get
        {
            float levelProgress = (this._loadLevelAsync != null) ? this._loadLevelAsync.progress : 0f;
            // A missing empty-scene operation counts as done (1) while the others count as 0.
            // Right after Start, progress reads 0.1 until LoadEmptyLevel creates the real
            // operation, whose own progress then applies.
            float emptyProgress = (this._loadEmptyAsync != null) ? this._loadEmptyAsync.progress : 1f;
            float unloadProgress = (this._unLoadAsync != null) ? this._unLoadAsync.progress : 0f;
            float preloadProgress = 0f;
            if (this._preloadResources != null && this._preloadResources.assetCount > 0u)
            {
                preloadProgress = (float)this._preloadResources.completeCount / (float)this._preloadResources.assetCount;
            }
            // The login weights add up to 1.0 and the others to 0.9. When every step has finished
            // and the preload set has been cleared, a normal scene reads 0.1 + 0.3 + 0 + 0.4 =
            // 0.8.
            if (this._isLoginScene)
            {
                return emptyProgress * 0.1f + unloadProgress * 0.3f + preloadProgress * 0.2f + levelProgress * 0.4f;
            }
            return emptyProgress * 0.1f + unloadProgress * 0.3f + preloadProgress * 0.1f + levelProgress * 0.4f;
        }
    }

    public string SceneMusic
    {
        get
        {
            return this._sceneMusic;
        }
    }

    private IEnumerator UnloadUnusedAssets(SceneLoader.VoidDelegate callBack)
    {
        this._unLoadAsync = Resources.UnloadUnusedAssets();
        yield return this._unLoadAsync;
        // A full GC and a 0.1 second wait happen after the unload finishes and before the step 2
        // callback fires.
        GC.Collect();
        yield return new WaitForSeconds(0.1f);
        if (callBack != null)
        {
            callBack();
        }
        yield break;
    }

    private enum StepStatus
    {
        Nothing,
        Step0Complete,
        Step1Complete,
        Step2Complete,
        Step3Complete,
        Step4Complete,
        Step5Complete,
        Step6Complete
    }
}
