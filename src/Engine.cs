/*
 * A single persistent Engine component runs the app's frame loop and lifecycle: Awake claims the
 * static instance, Start loads the app config or skips it and then initialises assets, and StartUp
 * hooks error logging and calls InitGame, which attaches the Lua client. Each Update first drains
 * the locked main-thread queue, then advances the restart state held in flg (1 clears the game, 2
 * rebuilds it), then ticks registered tick objects, assets, sound and the pending network check.
 * Pause, focus and quit events are forwarded to Lua functions given through the Set...Callback
 * methods and to the pause and resume delegates. Errors logged through Unity are collected for
 * later retrieval, and text or byte downloads run as coroutines with up to three attempts.
 * CodeProgress adapts a SevenZip progress interface to a plain delegate.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Core;
using Core.Interface;
using Core.Net;
using Core.Utilities;

public class Engine : MonoBehaviour
{
    /// <summary>
    /// Signature of the static logCallBack event, which receives each captured error text built by
    /// _OnLogError.
    /// </summary>
    public delegate void LogCallBack(string str);

    /// <summary>
    /// Growing error log: every captured error and every AddContentToErrorLog line is appended,
    /// only OnDestroy clears it, and GetLogError returns the whole text.
    /// </summary>
    public StringBuilder strBuilder = new StringBuilder();
    public string remote_versionData = "";
    /// <summary>Use engine instance to do somethings(such as InvokeRepeating)</summary>
    private static Engine _instance = null;
    /// <summary>Log panel to display debug output</summary>
    public LogPanel _logPanel;
    /// <summary>The delegate of onPause</summary>
    public OnActionDelegate _pauseDelegate;
    /// <summary>The delegate of onResume</summary>
    public OnActionDelegate _resumeDelegate;
	/// <summary> log回调 </summary>
	public static event LogCallBack logCallBack = null;
	/** 
	 * 用于监听App退出回调函数
	 * @function AppQuitCallback()
	 * @return void 直接返回
	 */
    LuaInterface.LuaFunction _AppQuitCallback;
    /**
     * 用于监听App进入或退出后台回调，参数bool为监听状态：进入后台是true，返回false
     * @function AppPauseCallback(bool pauseStatus)
     * @return void 直接返回
     */
    LuaInterface.LuaFunction _appPauseCallback;
    /**
     * 用于监听App得失焦点回调，参数bool为监听状态，获取焦点是true，返回false
     * @function AppFocusCallback(bool focusStatus)
     * @return void 直接返回
     */
    LuaInterface.LuaFunction _AppFocusCallback;

    /// <summary>
    /// Objects ticked once per frame from Update, in the order they were added; AddTickObject keeps
    /// each reference at most once.
    /// </summary>
    private List<ITickObject> _tickObjects = new List<ITickObject>();

    /// <summary> 是否是微信登陆</summary>
    public static bool isWeChat = false;
    /// <summary>
    /// Null until the first Awake runs; static members such as AddTickObject and isQuitting read
    /// through it, so Exists() can be checked first.
    /// </summary>
    public static Engine instance
    {
        get { return _instance; }
    }

    /// <summary>Check whether the app is quition.</summary>
    private bool _isQuitting = false;
    /// <summary>
    /// Becomes true only in OnApplicationQuit, and only when the quit is not intercepted.
    /// </summary>
    public static bool isQuitting
    {
        get { return Engine._instance._isQuitting; }
    }

    /// <summary> 是否在显示退出面板</summary>
    public static bool isShowingExitPanel = false;

    #region TimeScale

    /// <summary>Time.timeScale</summary>
    public static float mTimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }
    #endregion

    /// <summary>
    /// Remembered by ReStartGame so the next InitGame can trigger SDK auto login.
    /// </summary>
    private bool _isSwitchAccount = false;

    /// <summary>
    /// Creates the loading panel and, once it exists, marks it as the normal loader; ClearGame
    /// calls this before tearing anything down.
    /// </summary>
    private void CreateLoadPanel()
    {
        Logger.Log("Engine:CreateLoadPanel()");
        AssetsBehaviour.instance.CreateLoadPanel((LoadingPanel ui) =>
        {
            AssetsBehaviour.instance.SetLoadPanelIsNormalLoader(true);
        });
    }

    private void DestroyLoadPanel()
    {
        Debug.Log("Engine:DestroyLoadPanel()");
        AssetsBehaviour.instance.DestroyLoadPanel();
    }
    public static bool isFirstLogin
    {
        get { return Engine._isFirstLogin; }
        set { _isFirstLogin = value; }
    }
	/// <summary>
	/// Static, so it keeps its value across ClearGame and InitGame restarts; starts true.
	/// </summary>
	private static bool _isFirstLogin = true;
    
    private HttpLoader m_httpLoader = null;
    
    /// <summary>
    /// Created on first access and then reused for the component's lifetime.
    /// </summary>
    public HttpLoader httpLoader
    {
        get
        {
            if (m_httpLoader == null)
            {
                m_httpLoader = new HttpLoader(this);
            }
            return m_httpLoader;
        }
    }
    /// <summary>Add a object which needs do operates in update fuction</summary>
    /// <param name="tickObject">The object to add</param>

    public static void AddTickObject(ITickObject tickObject)
    {
        // Requires Awake to have set _instance. Null and duplicate references are logged and
        // ignored rather than thrown.
        if (tickObject == null)
        {
            LuaInterface.Debugger.Log("Warning: Don't add the null object to tick object list");
            return;
        }

        // The duplicate check compares references, so one object is never ticked twice in a frame.
        if (_instance._tickObjects.Exists(t => t == tickObject))
        {
            LuaInterface.Debugger.Log("Warning: Don't add the same tick object twice.");
            return;
        }
        _instance._tickObjects.Add(tickObject);
    }

    /// <summary>Remove the specify object from the tick object list.</summary>
    /// <param name="tickObject">The object to remove</param>
    public static void RemoveTickObject(ITickObject tickObject)
    {
        if (tickObject == null)
        {
            LuaInterface.Debugger.Log("Warning: Can not remove the null object from the tick object list");
            return;
        }
        // List.Remove returns false when the object is absent; that case is only logged.
        if (!_instance._tickObjects.Remove(tickObject))
        {
            LuaInterface.Debugger.Log("Warning: Remove tick object error. May be the tick object is not in list.");
        }
    }

    #region Unity message

    /// <summary>
    /// Singleton guard: a second Engine destroys only this component and returns before touching
    /// any shared state.
    /// </summary>
    protected void Awake()
    {
        if (_instance != null)
        {
            Destroy(this);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this);

        // Keeps the restart handling in Update inert until InitGame runs for the first time.
        _updateByFlg = false;

        gameObject.AddComponent<SDKHelper>();

        // Low priority gives background asset loading less of the main thread's time.
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        // On mobile the screen is kept awake for the whole session.
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    

    /// <summary>
    /// Either path ends in OnAppConfigCom: directly when no app config is needed, otherwise as the
    /// completion callback of the config load.
    /// </summary>
    private void Start()
    {
        AssetMgr.useLocalAsset = GameConfig.instance.useLocalAssets;
        if (!AssetConst.isNeedAppConfig)
        {
            OnAppConfigCom();
        }

        else
        {
            // The m query parameter is a random float in [0, 100], so the URL text differs between
            // launches.
            var url = GameConfig.instance.platformData.host + "server/qyq?m=" + UnityEngine.Random.Range(0f, 100f).ToString();
        
            AppConfigInfo.Instance.LoadConfig(url, new AppConfigInfo.AppConfigCom(OnAppConfigCom));
        }
    }

    /// <summary>
    /// Initialises assets, loading remotely unless useLocalAssets is on, then starts the app update
    /// check. When AssetConst.IOS_Assets_MaJiaBao is set and the network is unreachable, it first
    /// decodes fonts and sets _isNeedCheckNet, which makes Update poll for a connection through
    /// CheckNetLinkAndContinueUpdate.
    /// </summary>
    void OnAppConfigCom(bool bSuccess = false)
    {
        AssetsBehaviour.instance.Init(!GameConfig.instance.useLocalAssets);
        if (AssetConst.IOS_Assets_MaJiaBao && !GameConfig.instance.IsNetworkReachability())
        {
            AssetsBehaviour.instance.OnDecodeFont();
            _isNeedCheckNet = true;
        }

        SDKHelper.instance.SetCheckAppUpdate();
    }

    private bool _isNeedCheckNet = false;

    public bool isNeedCheckNet
    {
        get { return _isNeedCheckNet; }
        set { _isNeedCheckNet = value; }
    }

    /// <summary>
    /// Seconds left until the next reachability check; it counts down with scaled Time.deltaTime,
    /// so it stalls while mTimeScale is 0.
    /// </summary>
    private float _delayCheckNetTime = 2f;
    /// <summary>
    /// Number of failed checks after which the asset update starts anyway.
    /// </summary>
    private int _maxCheckNetErrorNetCount = 10;
    

    /// <summary>
    /// Called every frame from Update. While a check is pending it counts down 2 seconds, then
    /// tests reachability; on success it starts the asset update and clears the flags. Example:
    /// with no network, checks happen at about 2, 4 … 20 seconds, and the tenth failure brings the
    /// count to 10, which starts the update anyway and resets. Returns true while still waiting;
    /// Update ignores the result.
    /// </summary>
    bool CheckNetLinkAndContinueUpdate()
    {
        var ret = false;
        if (_isNeedCheckNet && _checkNetErrorNetCount < _maxCheckNetErrorNetCount)
        {
            ret = true;
            _delayCheckNetTime -= Time.deltaTime;
            if (_delayCheckNetTime <= 0f)
            {
                _delayCheckNetTime = 2f;
                _checkNetErrorNetCount++;
                Logger.LogWarning("start check net");
                if (GameConfig.instance.IsNetworkReachability())
                {
                    Logger.LogWarning("net link");
                    AssetsBehaviour.instance.vmStartUpdate();
                    ClearCheckNetFlag();
                    ret = false;
                }
                else if (_checkNetErrorNetCount >= _maxCheckNetErrorNetCount)
                {
                    AssetsBehaviour.instance.vmStartUpdate();
                    ClearCheckNetFlag();
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// True while fewer than 10 checks have failed; since ClearCheckNetFlag resets the count to 0,
    /// it is true again after any finished check cycle.
    /// </summary>
    public bool CheckIsCheckNetNotMax()
    {
        return _checkNetErrorNetCount < _maxCheckNetErrorNetCount;
    }
    private int _checkNetErrorNetCount = 0;

    /// <summary>
    /// Restores the initial state: next check in 2 seconds, zero failures, no check pending.
    /// </summary>
    void ClearCheckNetFlag()
    {
        _delayCheckNetTime = 2f;
        _checkNetErrorNetCount = 0;
        _isNeedCheckNet = false;
    }

    /// <summary>
    /// The request passed to complete is disposed right after complete returns, so complete must
    /// read whatever it needs from it synchronously.
    /// </summary>
    public void downloadPicture(string url, string imgType, string savePath, Action<UnityWebRequest> complete)
    {
        httpLoader.downloadPicture(this, url, imgType, savePath, (UnityWebRequest www) =>
        {
            Debug.Log("Engine:downloadPicture() httpCallback()");
            if (complete != null)
            {
                complete(www);
                www.Dispose();
            }
        });
    }
    /// <summary>
    /// Clears the TCP client and unhooks the log handler added in StartUp before emptying the
    /// collected error text.
    /// </summary>
    void OnDestroy()
    {
        if (TcpGameClientForLua.ins != null)
        {
            TcpGameClientForLua.ins.Clear();
        }
        Application.logMessageReceived -= this._OnLogError;
        strBuilder.Clear();

		_instance = this; 
	}

    /// <summary>
    /// Each call adds another _OnLogError subscription, and every subscription records each error
    /// once, so one call per Engine gives one record per error.
    /// </summary>
    public void StartUp()
    {
       Application.logMessageReceived += this._OnLogError;
        // The frame rate comes from GameConfig, which must be ready before this call.
        Application.targetFrameRate = GameConfig.instance.frameRate;

        RenderSettings.fogMode = FogMode.Linear;
        Input.multiTouchEnabled = true;
        Branobex.Asset.SoundManager.instance.Init();
        InitGame();
    }

    /// <summary>
    /// False from Awake until the first InitGame; while false, Update ignores flg, so ReStartGame
    /// has no effect before the game has started.
    /// </summary>
    private bool _updateByFlg = false;

    #region 重启
    /// <summary>
    /// Only requests the restart, and the work happens on later frames: flg 1 makes Update call
    /// ClearGame(2), which leaves flg at 2, and the next Update calls InitGame, which sets flg back
    /// to 0.
    /// </summary>
    public void ReStartGame(bool isSwitchAccount)
    {
        flg = 1;
        _isSwitchAccount = isSwitchAccount;
    }

    /// <summary>
    /// Attaches a fresh LuaClientBranobex and enables the restart handling in Update.
    /// </summary>
    public void InitGame()
    {
        Debug.Log("Engine:InitGame() AssetsBehaviour._loadPanel:" + AssetsBehaviour._loadPanel);

        gameObject.AddComponent<LuaClientBranobex>();
        _updateByFlg = true;
        flg = 0;

        // After a requested account switch, auto login runs when IsSupportSwitchLogin() returns 0.
        if (_isSwitchAccount && SDKHelper.instance.sdkParent.IsSupportSwitchLogin() == 0)
        {
            Debug.LogWarning("Engine:InitGame() _isSwitchAccount   AutoLogin ");
            SDKHelper.instance.AutoLogin();
        }
    }

    /// <summary>
    /// The parameter shadows the field, and this.flg receives it as the last step. With the default
    /// 0 no rebuild follows, while Update passes 2 so that InitGame runs on the next frame.
    /// </summary>
    public void ClearGame(int flg = 0)
    {
        CreateLoadPanel();

        if (LuaClient.Instance)
        {
            // DestroyImmediate removes the old Lua client within this frame, before InitGame adds
            // a new one.
            GameObject.DestroyImmediate(LuaClient.Instance);
        }
        AssetsBehaviour.ClearWindow();
        ClearUICamera();
        Core.Utilities.Resourcer.ClearLuaBytes();
        this.flg = flg;
    }

    /// <summary>
    /// Nulls every static UICamera event listed here so that no handler registered before the
    /// restart is called afterwards.
    /// </summary>
    void ClearUICamera()
    {
        UICamera.onClick = null;
        UICamera.onDoubleClick = null;
        UICamera.onHover = null;
        UICamera.onPress = null;
        UICamera.onSelect = null;
        UICamera.onScroll = null;
        UICamera.onDrag = null;
        UICamera.onDragStart = null;
        UICamera.onDragOver = null;
        UICamera.onDragOut = null;
        UICamera.onDragEnd = null;
        UICamera.onDrop = null;
        UICamera.onKey = null;
        UICamera.onNavigate = null;
        UICamera.onPan = null;
        UICamera.onTooltip = null;
        UICamera.onMouseMove = null;
    }
    #endregion



    /// <summary>
    /// Restart state read by Update: 0 idle, 1 clear requested, 2 rebuild pending.
    /// </summary>
    int flg = 0;
    /// <summary>
    /// Order each frame: queued main-thread actions first, then restart steps, then ticks, asset
    /// and sound steps, and last the network check.
    /// </summary>
    void Update()
    {
        UpdateExecution();

        if (_updateByFlg)
        {
            if (flg != 0)
            {
                if (flg == 1)
                {
                    ClearGame(2);
                }
                else if (flg == 2)
                {
                    InitGame();
                }
            }
        }
        Branobex.Utils.TickManager.GetIns().Update(Time.deltaTime);
        // Count is read on every pass, so tick objects added during this loop are updated in the
        // same frame.
        for (int i = 0; i < _tickObjects.Count; i++)
        {
            _tickObjects[i].Update();
        }
        AssetsBehaviour.instance.Step();
        Branobex.Asset.SoundManager.instance.Step();
        CheckNetLinkAndContinueUpdate();
    }

    /// <summary>
    /// When MyRunTime.intercept is true none of the quit work runs: the Lua quit callback is
    /// skipped, the TCP client is not cleared and isQuitting stays false.
    /// </summary>
    void OnApplicationQuit()
    {
        Debug.Log("Engine OnApplicationQuit ");

        //应对线上出现的“程序卡死”，但玩家没有崩溃提示的问题
        if (MyRunTime.intercept)
        {
            return;
        }

        if (_AppQuitCallback != null)
        {
            _AppQuitCallback.Call();
        }
        if (TcpGameClientForLua.ins != null)
        {
            TcpGameClientForLua.ins.Clear();
        }
        _isQuitting = true;
		VersionMgr.instance.Clear();
    }

    /// <summary>Do someting after a few frame</summary>
    /// <param name="frame">Frame number</param>
    /// <param name="action">Events to do after frame</param>
    public void DoAfter(int frame, Action action)
    {
        // An int argument selects this frame overload; a float argument such as 1f selects the
        // seconds overload below.
        StartCoroutine(_DoAfterFrame(frame, action));
    }

    /// <summary>Do something after a few time</summary>
    /// <param name="time">Target time</param>
    /// <param name="action">Events to do after time</param>
    public void DoAfter(float time, Action action)
    {
        StartCoroutine(_DoAfterTime(time, action));
    }

    /// <summary>Do something after a few frame</summary>
    /// <param name="frame">Frame number</param>
    /// <param name="action">Events to do after frame</param>
	public void DoAfterFrame(int frame, Action action)
	{
		StartCoroutine(_DoAfterFrame(frame, action));
	}
	/// <summary>
	/// Yields once per frame, so frame 3 runs onComplete on the third frame after starting, while
	/// zero or a negative count runs it synchronously inside the StartCoroutine call.
	/// </summary>
	public IEnumerator _DoAfterFrame(int frame, System.Action onComplete)
    {
        for (int i = 0; i < frame; i++)
        {
            yield return null;
        }
        if (onComplete != null)
        {
            onComplete();
        }
    }

    /// <summary>Do something after a few time</summary>
    /// <param name="time">Target time</param>
    /// <param name="action">Events to do after time</param>
    public void DoAfterTime(float time, Action action)
    {
        StartCoroutine(_DoAfterTime(time, action));
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so mTimeScale stretches the delay and a time scale of 0
    /// holds it; like the frame variant, the coroutine belongs to this component and stops with it.
    /// </summary>
    public IEnumerator _DoAfterTime(float time, Action onComplete)
    {
        yield return new WaitForSeconds(time);
        if (onComplete != null) 
        {
            onComplete();
        }
    }

    /// <summary>Show onGUI</summary>
    private void OnGUI()
    {
        // Shows only the most recent error, since _OnLogError clears tempStrBuilder before each
        // one.
        if (isShowGUILog)
        {
            if (tempStrBuilder.Length > 0)
            {
                GUI.Label(new Rect(100, 100, 600, 400), tempStrBuilder.ToString());
            }
        }
    }

    public static bool isShowGUILog = false;


    StringBuilder tempStrBuilder = new StringBuilder();

    /// <summary>
    /// Receives every Unity log message but records only errors and exceptions. Each record is the
    /// message followed directly by the stack trace and a newline, passed first to logCallBack and
    /// then appended to strBuilder.
    /// </summary>
    private void _OnLogError(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            tempStrBuilder.Clear();
            tempStrBuilder.Append(condition);
            tempStrBuilder.Append(stackTrace);
            tempStrBuilder.Append("\n");
            
            string butTemp = tempStrBuilder.ToString();

            if (logCallBack != null)
            {
                logCallBack(butTemp);
            }

            strBuilder.Append(butTemp);
        }
    }

    public void AddContentToErrorLog(string str)
    {
        // Lines added here carry a timestamp, unlike captured errors, and share the same buffer.
        strBuilder.Append(Logger.getTimestamp() + " " + str + "\n");
    }

    public string GetLogError()
    {
        return strBuilder.ToString();
    }

    public void ShowLogPanel()
    {
        // Loads the panel asynchronously only when none is held; _logPanel is set when the load
        // callback runs, not when this method returns.
        if (!_logPanel)
        {
            Resourcer.GetAsync("MAIN", "UI_LogPanel", Core.Scene.instance.uiLayer2D, delegate (GameObject go)
            {
                _logPanel = go.GetComponent<LogPanel>();
            }, false, Resourcer.LoadPriority.AsyncLow);
        }
    }
    #endregion
    #region Call back
    /// <summary>Add function to onPause delegate member</summary>
    /// <param name="dg">Function to use</param>
    public void AddPauseDelegate(OnActionDelegate dg)
    {
        // Multicast delegates: adding the same method twice makes it run twice, and each removal
        // takes off one occurrence.
        _pauseDelegate += dg;
    }

    /// <summary>Add function to onResume delegate member</summary>
    /// <param name="dg">Function to use</param>
    public void AddResumeDelegate(OnActionDelegate dg)
    {
        _resumeDelegate += dg;
    }

    /// <summary>Remove function to onPause delegate member</summary>
    /// <param name="dg">Function to remove</param>
    public void RemovePauseDelegate(OnActionDelegate dg)
    {
        _pauseDelegate -= dg;
    }

    /// <summary>Remove function to onResume delegate member</summary>
    /// <param name="dg">Function to remove</param>
    public void RemoveResumeDelegate(OnActionDelegate dg)
    {
        _resumeDelegate -= dg;
    }
    /// <summary>The delegate of void(void)</summary>
    public delegate void OnActionDelegate();

    /// <summary>
    /// Lua is told first, then the C# delegates: pauseStatus true runs the pause delegates, false
    /// runs the resume delegates.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log("Engine.OnApplicationPause() pauseStatus:" + pauseStatus);

        if (_appPauseCallback != null)
        {
            _appPauseCallback.Call(pauseStatus);
        }

        if (pauseStatus)
        {
            if (_pauseDelegate != null)
            {
                _pauseDelegate();
            }
        }
        else
        {
            if (_resumeDelegate != null)
            {
                _resumeDelegate();
            }
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        if (_AppFocusCallback != null)
        {
            _AppFocusCallback.Call(focusStatus);
        }
    }

    /// <summary>
    /// Replaces any previous Lua function; passing null stops the forwarding for this event.
    /// </summary>
    public void SetQuitCallback(LuaInterface.LuaFunction func)
    {
        _AppQuitCallback = func;
    }

    public void SetPauseCallback(LuaInterface.LuaFunction func)
    {
        _appPauseCallback = func;
    }

    public void SetFocusCallback(LuaInterface.LuaFunction func)
    {
        _AppFocusCallback = func;
    }
    #endregion
    
    #region 退出相关
    /// <summary>
    /// Thin wrappers that pass quit-related requests on to MyRunTime.
    /// </summary>
    public void RemoveQuitWait()
    {
        MyRunTime.RemoveQuitWait();
    }
    
    public void AddQuitAction(Action cb)
    {
        MyRunTime.SetQuitAction(cb);
    }

    public void RemoveQuitAction()
    {
        MyRunTime.ClearQuitAction();
    }

    #endregion
    
    #region 主线程执行队列
    /// <summary>
    /// Static and locked, so other threads can enqueue work that Update later runs on the main
    /// thread.
    /// </summary>
    private static readonly Queue<Action> _executionQueue = new Queue<Action>();
    /// <summary>
    /// The coroutine is not started here; a wrapper that starts it is queued and runs when
    /// UpdateExecution drains the queue.
    /// </summary>
    public void Enqueue(IEnumerator action)
    {
        lock (_executionQueue)
        {
            _executionQueue.Enqueue(() =>
            {
                StartCoroutine(action);
            });
        }
    }
    /// <summary>
    /// Runs at the start of each Update and empties the queue, including items that queued actions
    /// enqueue themselves, because the lock is reentrant for the main thread and Count is checked
    /// again. Other threads calling Enqueue wait until draining ends.
    /// </summary>
    private void UpdateExecution()
    {
        lock (_executionQueue)
        {
            while (_executionQueue.Count > 0)
            {
                _executionQueue.Dequeue().Invoke();
            }
        }
    }
    public void Enqueue(Action action)
    {
        Enqueue(ActionWrapper(action));
    }

    /// <summary>
    /// StartCoroutine runs a coroutine up to its first yield at once, so a() executes during the
    /// drain, inside the lock.
    /// </summary>
    IEnumerator ActionWrapper(Action a)
    {
        a();
        yield return null;
    }

    public static bool Exists()
    {
        return _instance != null;
    }

    #endregion

    /// <summary>
    /// completeCallback gets status 1 with the response text on success, or 0 with an empty string
    /// and the last error after three failures; it must not be null.
    /// </summary>
    public void StartRequestText(string url, Action<int, object, string> completeCallback, WWWForm form = null, System.Action<float> onProgress = null)
    {
        Logger.Log("StartRequestText " + url);
        StartCoroutine(RequestWWWText(url, completeCallback, form, onProgress));
    }

    /// <summary>
    /// POST when form is given, GET otherwise. Up to three attempts, retried at once with no delay;
    /// only connection and protocol errors count as failures, and any other result ends the loop as
    /// success. Example: fail, fail, succeed gives status 1 and the text, while error still holds
    /// the second failure's message.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public IEnumerator RequestWWWText(string url, Action<int, object, string> completeCallback, WWWForm form, System.Action<float> onProgress)
    {
        int tryTimes = 3;
        int attempt = 0;

        String error = "";
        String result = "";
        int statu = 0;

        while (attempt < tryTimes)
        {
            if (form != null)
            {
                using (UnityWebRequest webRequest = UnityWebRequest.Post(url, form))
                {
                    webRequest.certificateHandler = new Core.Net.AcceptAllCertificatesSignedWithASpecificPublicKey();


                    // A timeout of 0 makes UnityWebRequest apply no timeout, so an attempt lasts
                    // until the request finishes.
                    webRequest.timeout = 0;
                    webRequest.SendWebRequest();

                    // Progress is reported once per frame while the request runs, as a value from
                    // 0 to 1.
                    while (!webRequest.isDone)
                    {
                        if (onProgress != null)
                        {
                            onProgress(webRequest.downloadProgress);
                        }

                        yield return null;
                    }

                    if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
                    {
                        Logger.Log(webRequest.error + " - Retrying...");
                        error = webRequest.error;
                        attempt++;
                    }
                    else
                    {
                        statu = 1;

                        result = webRequest.downloadHandler.text;

                        break;
                    }
                }
            }
            else
            {
                using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
                {
                    webRequest.timeout = 0;
                    webRequest.certificateHandler = new Core.Net.AcceptAllCertificatesSignedWithASpecificPublicKey();

                    webRequest.SendWebRequest();
                    while (!webRequest.isDone)
                    {
                        if (onProgress != null)
                        {
                            onProgress(webRequest.downloadProgress);
                        }

                        yield return null;
                    }

                    if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
                    {
                        Logger.Log(webRequest.error + " - Retrying...");
                        error = webRequest.error;
                        attempt++;
                    }
                    else
                    {
                        statu = 1;

                        result = webRequest.downloadHandler.text;

                        break;
                    }
                }
            }
        }
        Logger.Log("Engine.RequestWWWText() url: " + url + "   Statu: " + statu + "  result: " + result + "  error: " + error);
        completeCallback(statu, result, error);
    }


    /// <summary>
    /// Like StartRequestText but always a GET, and it returns the raw bytes; on failure the object
    /// passed to the callback is null.
    /// </summary>
    public void StartRequestFile(string url, Action<int, object, string> completeCallback, System.Action<float> onProgress = null)
    {
        Logger.Log("StartRequestFile " + url);

        StartCoroutine(RequestWWWObj(url, completeCallback, onProgress));
    }

    /// <summary>
    /// Same three-attempt loop as RequestWWWText; the result is downloadHandler.data from the
    /// successful attempt.
    /// </summary>
    [LuaInterface.NoToLuaAttribute]
    public IEnumerator RequestWWWObj(string url, Action<int, object, string> completeCallback, System.Action<float> onProgress)
    {
        int tryTimes = 3;
        int attempt = 0;

        string error = "";
        byte[] result = null;
        int statu = 0;

        while (attempt < tryTimes)
        {
            using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
            {
                webRequest.certificateHandler = new Core.Net.AcceptAllCertificatesSignedWithASpecificPublicKey();
                webRequest.timeout = 0;

                webRequest.SendWebRequest();
                while (!webRequest.isDone)
                {
                    if (onProgress != null)
                    {
                        onProgress(webRequest.downloadProgress);
                    }

                    yield return null;
                }

                if (webRequest.result == UnityWebRequest.Result.ConnectionError || webRequest.result == UnityWebRequest.Result.ProtocolError)
                {
                    Logger.Log(webRequest.error + " - Retrying...");
                    error = webRequest.error;
                    attempt++;
                }
                else
                {
                    statu = 1;

                    result = webRequest.downloadHandler.data;

                    break;
                }
            }
        }
        Logger.Log("Engine.RequestWWWObj() url: " + url + "   Statu: " + statu + "  error: " + error);
        completeCallback(statu, result, error);
    }

}

/// <summary>
/// Passes SevenZip progress to the delegate the constructor stores; only SetProgressPercent
/// forwards, so the sizes given to SetProgress never reach it, and the delegate must be non-null
/// when called.
/// </summary>
public class CodeProgress : SevenZip.ICodeProgress
{
    public delegate void ProgressDelegate(long fileSize, long processSize);
    public ProgressDelegate m_ProgressDelegate;

    public CodeProgress(ProgressDelegate del)
    {
        m_ProgressDelegate = del;
    }

    public void SetProgress(Int64 inSize, Int64 outSize)
    {
    }

    public void SetProgressPercent(long fileSize, long processSize)
    {
        m_ProgressDelegate(fileSize, processSize);
    }

}
