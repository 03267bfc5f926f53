/*
 * Runs the startup update flow around the version manager. Init prepares VersionMgr and AssetMgr
 * and starts an update, and its Complete, Progerss, State, Error and AppUpdate callbacks come back
 * to this class. The progress panel, the background panel and two kinds of modal dialog load
 * through Resourcer.GetAsync. Each keeps a static handle plus an async id or status field, so a
 * repeat request during a load is ignored and a pending load can be cancelled. Font bundles and
 * the shader bundle are fetched before the progress panel is shown, and update errors raised
 * before fonts finish are queued on the language-load callback. Step must be called every frame:
 * it drives VersionMgr, AssetMgr and Resourcer, and counts down reClearFlg to clear and then
 * restart the game on successive ticks.
 */
using System;
using UnityEngine;
using Core;
using Core.Utilities;
using UnityEngine.Networking;
using DG.Tweening;

   /// <summary>
   /// Used as one shared object through the static instance field; the panel and dialog handles are
   /// static, so every caller sees the same ones.
   /// </summary>
   public class AssetsBehaviour
    {
        public static readonly AssetsBehaviour instance = new AssetsBehaviour();
        /// <summary>
        /// Static handle to the progress panel component; null until the UI_LoadPanel async load
        /// completes, and set back to null by DestroyLoadPanel.
        /// </summary>
        public static LoadingPanel _loadPanel = null;
        public Texture2D loadBgTexture = null;//切后台清空
        public LoadShaderStatus loadShaderStatus = LoadShaderStatus.loadShader_None;//load shader的流程状态
        /// <summary>
        /// Guards CreateLoadPanel. A request moves it from None to Asyn_start, and the arriving
        /// panel moves it to Async_done, so repeat calls during a load do nothing.
        /// </summary>
        public LoadingPanelStatus loadingPanelStatus = LoadingPanelStatus.LoadingPanel_None;//进度界面流程状态
        public LoadingPanelStatus bgPanelStatus = LoadingPanelStatus.LoadingPanel_None;//背景界面流程状态
        public static GameObject _bgPanel = null;//背景
        VersionMgr vm;
        AssetMgr am;
        bool useUpdate = false;               //是否使用资源更新
        /// <summary>
        /// Last state reported by VersionMgr; Progerss picks its text format from it.
        /// </summary>
        Core.VersionMgr.UpdateState currentState = Core.VersionMgr.UpdateState.none;
        string state = "";                    //状态字符串
        string totalDes = "";                 //总下载文件大小显示
        float unit = 1;                       //显示文件大小的转换单位值
        string unitDes = "";                  //显示下载大小的格式化串
        bool reUpdate = false;                //是否是重新检测更新
        /// <summary>
        /// Async request id of the background panel, -1 when none is pending; ClearBgPanel cancels
        /// it.
        /// </summary>
        static int _bgPanelAid = -1;
        Action reCheckCB;                     //重新检测更新回调
        /// <summary>
        /// Countdown read by Step; while it is positive Step only drives the clear-and-restart
        /// sequence.
        /// </summary>
        int reClearFlg = 0;
        long startUpdateTime = 0;
        bool initFont = false;
        /// <summary>
        /// Set once every font bundle callback has counted in, or at once with local assets; Error
        /// holds dialogs back until then.
        /// </summary>
        bool isCompleteDecodeFont = false;
        private string _decodeDefaultString = "";
        UnityWebRequest _www = null;
        int decodeFontNum = 0; // 加载完成字体asset数
        /// <summary>
        /// Set when State fires before the progress panel exists, so CreateLoadPanel replays the
        /// latest state, text and version onto the panel once it loads.
        /// </summary>
        private bool _needSetLoadPanel = false;

        /// <summary>
        /// UIPanel depth for dialogs opened with isupdate true; alertDepth2 is used otherwise.
        /// </summary>
        public static int alertDepth = 160;
        public static int alertDepth2 = 51; // 降低新进入游戏提示弹窗显示层级
        private float _loadTime = 0;
        private int _preLoad = 0;
        private int _loadSpeed = 0;
        /// <summary>
        /// -1 when no Alert panel load is in flight; Alert drops new requests while it holds an id.
        /// </summary>
        private static int loadAlertAid = -1;
        private static int changeUrlFlag = 0;  //更改地址用标记
        private static int changeLogFlag = 0;  //打开log用

        private static GameObject alertGo = null;
        private static int loadConfirmAid = -1;
        private static GameObject confirmGo = null;
        /// <summary>
        /// Filled on the first DeleteUrlFile call and reused after.
        /// </summary>
        private static string[] path = new string[3];

        /// <summary>
        /// Step does nothing until this has run, because it returns while vm or am is null.
        /// Initialises both managers, reports the shown version to LogHelp when one exists, then
        /// starts the update.
        /// </summary>
        public void Init( bool useUpdate )
        {
            this.useUpdate = useUpdate;
            vm = VersionMgr.instance;
            am = AssetMgr.instance;
            vm.Init();
            am.Init();

            if (LogHelp.instance)
            {
                string sver = vm.GetShowVersion();
                LogHelp.instance.SetAppVer(sver);
                LogHelp.instance.SetAppVersionTime(vm.GetVersionTime());
                LogHelp.instance.ActiveGameHttpRequest();
            }

            StartUpdate();
        }

        void StartUpdate() {
            vmStartUpdate();
        }

        /// <summary>
        /// Hands VersionMgr the five callbacks below; useUpdate tells it whether to check for
        /// updates. ReStartGame and the OK button from ShowError come back through here via
        /// StartUpdate.
        /// </summary>
        public void vmStartUpdate()
        {
            vm.StartUpdate(Complete, Progerss, State, Error, useUpdate, AppUpdate);
        }

        //解字体包，加载shader
        public void OnDecodeFont()
        {
            // Runs once until Clear resets initFont, and only with the iOS asset flag or update
            // mode; otherwise no font is decoded here.
            if ((AssetConst.IOS_Assets_MaJiaBao || useUpdate) && !initFont) // 美术需求，单机版不再需要解压ABS
            {
                initFont = true;
                isCompleteDecodeFont = false;
                string[] fonts = GameConfig.instance.GetFonts();
                decodeFontNum = 0;
                for (int i = 0; i < fonts.Length; ++i)
                {
                    // fps is declared inside the loop, so each download callback keeps its own
                    // font name.
                    string fps = fonts[i];
                    // With local assets the font is instantiated synchronously and counted, but
                    // this branch fires neither the language callback nor StartShowLoad.
                    if (AssetMgr.useLocalAsset)
                    {
                        GameObject go = AssetMgr.instance.GetAsset(AssetConst.GetAssetDir(AssetType.font) + fps, AssetType.font, false) as GameObject;
                        if (go)
                        {
                            GameObject.Instantiate(go);
                        }
                        ++decodeFontNum;
                        continue;
                    }
                    // The success flag is not checked: every callback counts its font, and the
                    // asset is instantiated only if GetAsset returns an object.
                    Resourcer.DownloadAssetBundleAsync(AssetConst.GetAssetDir(AssetType.font) + fps,
                        (UnityEngine.Object obj, bool success) =>
                        {
                            GameObject go = am.GetAsset(AssetConst.GetAssetDir(AssetType.font) + fps, AssetType.font, false) as GameObject;
                            ++decodeFontNum;
                            if (go)
                            {
                                GameObject.Instantiate(go);
                            }
                            // With 3 fonts, whichever callback arrives third brings decodeFontNum
                            // to 3, fires the queued language callbacks, including any deferred
                            // error dialogs, and marks decoding complete.
                            if (decodeFontNum >= fonts.Length)
                            {
                                GameConfig.instance.CallLanguageLoadCallback();
                            }
                            isCompleteDecodeFont = decodeFontNum >= fonts.Length;
                            // The progress panel is not shown from here while the deliver state is
                            // Check or isNeedSubmitXX is set.
                            if (VersionMgr.instance.GetDeliverState() != DeliverServerEnum.Check && !GameConfig.instance.isNeedSubmitXX && isCompleteDecodeFont)
                            {
                                StartShowLoad();
                            }
                        });
                }
            }

            // In local-asset mode decoding counts as complete at once, so Error shows dialogs
            // immediately.
            if (AssetMgr.useLocalAsset)
            {
                isCompleteDecodeFont = true;
            }
        }

        // 开始显示Load界面
        public void StartShowLoad()
        {
            // Local assets skip the shader download, and the language callbacks fire here because
            // the local branch of OnDecodeFont does not fire them.
            if (AssetMgr.useLocalAsset)
            {
                //加载shader文件
                GameConfig.instance.CallLanguageLoadCallback();
                Resourcer.WarmupShader();
                CreateLoadPanel(null);
                return;
            }

            // Shaders are warmed up and the panel created only in the bundle callback, whatever
            // its success flag.
            Resourcer.DownloadAssetBundleAsync(AssetConst.GetAssetDir(AssetType.shader) + "shader",
                (UnityEngine.Object obj, bool success) =>
                {
                    //加载shader文件
                    Resourcer.WarmupShader();
                    CreateLoadPanel(null);
                });
        }

        /// <summary>
        /// Checks for updates again from inside the running game; Complete then calls cb instead of
        /// Engine.StartUp. Without update mode cb runs at once. The check starts inside the panel
        /// callback, which CreateLoadPanel invokes only when it begins a new panel load.
        /// </summary>
        public void RecheckUpdate(Action cb)
        {
            if (!useUpdate) {
                if (cb != null) cb();
                return;
            }
            CreateLoadPanel((LoadingPanel ui) => {
                reUpdate = true;
                reCheckCB = cb;
                vm.StartUpdate(Complete, Progerss, State, Error, true, AppUpdate);
            });
        }

        /// <summary>
        /// Called by VersionMgr when a new app build is needed. force only changes the message,
        /// since both choices end the app: OK opens the update URL first, and Cancel quits
        /// directly.
        /// </summary>
        private void AppUpdate(bool force)
        {
            //如果不是强制更新，用户可以直接退出
            //若是强制更新，一定要用户下载更新后，操作游戏。
            string msg = "";
            if (force)
            {
                msg = GameConfig.instance.GetLanguageById(LanguageId.NeedUpdate);
            }
            else
            {
                msg = GameConfig.instance.GetLanguageById(LanguageId.AskUpdate);
            }
	
            Action cancel = ()=>{
                QuitApp();
            };

            Confirm(GameConfig.instance.GetLanguageById(LanguageId.Notice), msg, GameConfig.instance.GetLanguageById(LanguageId.SuggestDownload), _AppUpdate,cancel, true, GameConfig.instance.GetLanguageById(LanguageId.Confirm), GameConfig.instance.GetLanguageById(LanguageId.Cancel));
        }

        /// <summary>
        /// Opens the app update URL from VersionMgr through the SDK, then quits.
        /// </summary>
        private void _AppUpdate()
        {
            SDKHelper.instance.UpdateApp(vm.GetAppUpdateURL());
            QuitApp();
        }

        // MyRunTime's quit wait holds every quit until Lua removes it, and Lua has not started
        // while the boot's dialogs show: they release it to quit.
        void QuitApp()
        {
            MyRunTime.RemoveQuitWait();
            Application.Quit();
        }

        //创建进度界面
        public void CreateLoadPanel(Action<LoadingPanel> callback)
        {
            Logger.LogWarning("AssetsBehaviour.CreateLoadPanel() _loadPanel is null:" + (_loadPanel == null));
            // Only one load request runs at a time. The status leaves None before the async call,
            // so a call during a load, or with a panel present, neither loads again nor invokes
            // callback.
            if (_loadPanel == null && loadingPanelStatus == LoadingPanelStatus.LoadingPanel_None)
            {
                loadingPanelStatus = LoadingPanelStatus.LoadingPanel_Asyn_start;
                Resourcer.GetAsync("MAIN", "UI_LoadPanel", Scene.instance.uiLayer2D, (GameObject g) =>
                {
                    Logger.Log("AssetsBehaviour.CreateLoadPanel() Resourcer.GetAsync() MAIN/UI_LoadPanel callback");
                    // The background panel is dropped as the progress panel takes over.
                    ClearBgPanel();
                    loadingPanelStatus = LoadingPanelStatus.LoadingPanel_Async_done;
                    _loadPanel = g.GetComponent<LoadingPanel>();
                    // Starts as the boot loader; SetLoadPanelIsNormalLoader can change this later.
                    _loadPanel.isNormalLoader = false;
                    // Replays the state, text and version that State recorded before the panel
                    // existed.
                    if (_needSetLoadPanel)
                    {
                        _needSetLoadPanel = false;
                        _loadPanel.SetState(currentState);
                        _loadPanel.SetLoading(state);
                        _loadPanel.SetVersion(vm.GetShowVersion(), vm.GetShowNewVersion());
                    }
                    if (callback != null) callback(_loadPanel);
                });
            }
        }

        /// <summary>
        /// Shows the plain background only while no progress panel exists, with the same status
        /// guard as CreateLoadPanel. The async id is kept so ClearBgPanel can cancel a load that
        /// has not finished.
        /// </summary>
        public void CreateBgPanel(Action<GameObject> callback)
        {
            Logger.LogWarning("AssetsBehaviour.CreateBgPanel() _bgPanel is null:" + (_bgPanel == null));
            if (_loadPanel != null)
            {
                return;
            }
            if (_bgPanel == null && bgPanelStatus == LoadingPanelStatus.LoadingPanel_None)
            {
                _bgPanelAid = -1;
                bgPanelStatus = LoadingPanelStatus.LoadingPanel_Asyn_start;
                _bgPanelAid = Resourcer.GetAsync("MAIN", "UI_JustBgPanel", Scene.instance.uiLayer2D, (GameObject g) =>
                {
                    Logger.Log("AssetsBehaviour.CreateBgPanel() Resourcer.GetAsync() MAIN/UI_JustBgPanel callback");
                    bgPanelStatus = LoadingPanelStatus.LoadingPanel_Async_done;
                    _bgPanel = g;
                    ChangeBgNew();
                    if (callback != null) callback(_bgPanel);
                });
            }
        }

        /**做背景层级变更，变更到最下层*/
        private void ChangeBgNew()
        {
            // Fills the TextureNew widget. A texture already loaded is reused. Otherwise the file
            // in the local cache folder wins over the one in the streaming folder. The widget
            // stays hidden until the async load delivers the texture, which is then kept in
            // loadBgTexture for the next panel.
            if (_bgPanel == null)
            {
                return;
            }
                UITexture bgNew = UIUtil.GetChildByName(_bgPanel, "trsContent/TextureNew").GetComponent<UITexture>();
                if (bgNew == null)
                {
                    return;
                }
                if (instance.loadBgTexture != null)
                {
                    bgNew.mainTexture = instance.loadBgTexture;
                }
                else
                {
                    string bgFilePath = AssetConst.localStreamURI + GameConfig.instance.loadBgName;
                    string bgFileCachePath = AssetConst.localCacheURI + GameConfig.instance.loadBgName;

                    if (FileTool.IsExistFile(bgFileCachePath))//查找本地DownLoad路径下是否有背景图
                    {
                        bgFilePath = bgFileCachePath;
                    }

                    // If this check fails nothing is loaded and the widget keeps whatever texture
                    // it has.
                    if (FileTool.IsExistFile(bgFilePath, "and/" + GameConfig.instance.loadBgName))
                    {
                        bgNew.enabled = false;
                        Action<Texture2D> cb = (Texture2D tex) =>
                        {
                            instance.loadBgTexture = tex;
                            bgNew.enabled = true;
                        };
                        // The texture is sized to the widget's width and height in RGBA32 format.
                        Util.SetTexture2DFromAllPath(bgNew.width, bgNew.height, "RGBA32", bgFilePath, bgNew, cb);
                    }
                }
        }

        public void ClearBgPanel()
        {
            Logger.LogWarning("AssetsBehaviour.ClearBgPanel() _bgPanel is null:" + (_bgPanel == null));
            // Returns early when there is neither a panel nor a load in flight. Otherwise it
            // cancels any pending request through Resourcer.RemoveAsync, destroys the panel and
            // resets the status so CreateBgPanel can run again.
            if (_bgPanel == null && bgPanelStatus == LoadingPanelStatus.LoadingPanel_None)
            {
                return;
            }

            if (_bgPanelAid != -1)
            {
                Resourcer.RemoveAsync(_bgPanelAid);
                _bgPanelAid = -1;
            }

            if (_bgPanel)
            {
                GameObject.Destroy(_bgPanel);
            }

            bgPanelStatus = LoadingPanelStatus.LoadingPanel_None;
        }

        public void SetLoadPanelIsNormalLoader(bool isNormalLoader)
        {
            if (_loadPanel)
            {
                _loadPanel.isNormalLoader = isNormalLoader;
            }
        }

        public void SetLoadPanelUIEffectEnable(bool enable)
        {
            if (_loadPanel)
            {
                _loadPanel.SetUIEffectEnable(enable);
            }
        }

        //销毁进度界面
        public void DestroyLoadPanel()
        {
            Logger.Log("AssetsBehaviour:DestroyLoadPanel() _loadPanel is null:" + (_loadPanel == null));
            // Besides destroying the panel it releases the MAIN/UI_LoadPanel asset. The status is
            // reset even with no panel, so the next CreateLoadPanel call can load again.
            if (_loadPanel)
            {
                GameObject.Destroy(_loadPanel.gameObject);
                AssetMgr.instance.UnLoadAsset("MAIN/UI_LoadPanel", 1);
                _loadPanel = null;
            }
            loadingPanelStatus = LoadingPanelStatus.LoadingPanel_None;
        }

        /// <summary>
        /// First of the two Step-driven restart steps. Removes the progress panel, loads the
        /// Loading scene, clears engine, assets and threads, and resets initFont so OnDecodeFont
        /// decodes fonts again.
        /// </summary>
        void ClearGame()
        {
            Debug.Log("AssetsBehaviour:ClearGame()");
            DestroyLoadPanel();
            Branobex.Scene.SceneManager.LoadLevel("Loading");
            Clear();
            reUpdate = false;
        }

        /// <summary>
        /// Second step, run on the Step after ClearGame: restores the camera and starts the update
        /// flow from the beginning.
        /// </summary>
        void ReStartGame() {
            Scene.instance.RevertCamera();
            StartUpdate();
        }

        /// <summary>
        /// Picks the unit Progerss uses for loadDBFile sizes from a total size. Below 500 it shows
        /// KB with the default number format. Otherwise it shows MB, with two decimals below 10 MB
        /// and one from there. For example, 5,000,000 is under 10 × 1,048,576 = 10,485,760, so it
        /// reads 4.77MB.
        /// </summary>
        void SetLoadingTotal(long val)
        {
            if (val < 500)
            {
                totalDes = "KB";
                unit = 1024f;
                unitDes = "";
            }
            else
            {
                unit = 1024f * 1024f;
                if (val < 10 * unit)
                {
                    unitDes = "F2";
                }
                else
                {
                    unitDes = "F1";
                }

                totalDes = "MB";
            }
        }

        /// <summary>
        /// Sets the status text that Progerss prefixes and CreateLoadPanel replays; the next State
        /// call replaces it.
        /// </summary>
        public void SetLoadPanelText(string _state)
        {
            state = _state;
        }

        /// <summary>
        /// Turns each update state into the localized status line; the Check deliver state blanks
        /// the text for loadPreFiles and done. done and error also report the elapsed time since
        /// startUpdateTime to LogHelp, with 1 for success and -1 for failure. Without a panel, the
        /// flag makes CreateLoadPanel apply this later.
        /// </summary>
        void State(Core.VersionMgr.UpdateState s)
        {
            Logger.Log("AssetsBehaviour.State() UpdateState:" + s.ToString());
            currentState = s;
            switch (currentState)
            {
                case Core.VersionMgr.UpdateState.preDownload:
                    state = GameConfig.instance.GetLanguageById(LanguageId.CheckUpdate);
                    break;
                case Core.VersionMgr.UpdateState.loadPreCfg:
                    state = GameConfig.instance.GetLanguageById(LanguageId.CheckUpdate);
                    break;
                case Core.VersionMgr.UpdateState.checkServerDeliver:
                    state = GameConfig.instance.GetLanguageById(LanguageId.CheckUpdate);
                    break;
                case Core.VersionMgr.UpdateState.loadVersionData:
                    state = GameConfig.instance.GetLanguageById(LanguageId.CheckUpdate);
                    break;
                case Core.VersionMgr.UpdateState.loadDBFile:
                    state = GameConfig.instance.GetLanguageById(LanguageId.CheckDownload);
                    break;
                case Core.VersionMgr.UpdateState.loadPreFiles:
                    if (vm.GetDeliverState() == DeliverServerEnum.Check)
                    {
                        state = "";
                    }
                    else
                    {
                        state = GameConfig.instance.GetLanguageById(LanguageId.LoadAssetToMembery);
                    }
                    break;
                case Core.VersionMgr.UpdateState.done:
                    if (vm.GetDeliverState() == DeliverServerEnum.Check)
                    {
                        state = "";
                    }
                    else
                    {
                        state = GameConfig.instance.GetLanguageById(LanguageId.UpdateFinish);
                    }
                    if (LogHelp.instance)
                    {
                        string sver = vm.GetShowVersion();
                        LogHelp.instance.SetAppVer(sver);
                        LogHelp.instance.SetAppVersionTime(vm.GetVersionTime());
                    }
                    // Reported only while startUpdateTime is positive; Complete resets it to 0.
                    if (startUpdateTime > 0)
                    {
                        long endTime = Util.GetTime() / 1000;
                        LogHelp.instance.UpdateVersionHttpRequest(startUpdateTime, 1, (int)(endTime - startUpdateTime));
                    }
                    break;
                case Core.VersionMgr.UpdateState.error:
                    state = GameConfig.instance.GetLanguageById(LanguageId.Error);
                    if (startUpdateTime > 0)
                    {
                        long endTime2 = Util.GetTime() / 1000;
                        LogHelp.instance.UpdateVersionHttpRequest(startUpdateTime, -1, (int)(endTime2 - startUpdateTime));
                    }
                    break;
            }

            if (_loadPanel)
            {
                _loadPanel.SetState(currentState);
                _loadPanel.SetLoading(state);
                string ver = vm.GetShowVersion();
                string nver = vm.GetShowNewVersion();
                Logger.Log("AssetsBehaviour.State() UpdateState:" + s.ToString() + " sver " + ver + "  snver " + nver);
                _loadPanel.SetVersion(ver, nver);
            }
            else
            {
                _needSetLoadPanel = true;
            }
        }

        /// <summary>
        /// Returns on a zero total, which would otherwise divide by zero for the slider.
        /// preDownload shows a percentage: cur 512 of total 2048 gives the state text plus 25.0%.
        /// loadDBFile uses the SetLoadingTotal unit, so 3,145,728 of 8,388,608 in MB with F2 reads
        /// 3.00/8.00MB. loadPreFiles shows file counts. Any other state leaves the text empty while
        /// the slider still moves.
        /// </summary>
        void Progerss(long cur, long total)
        {
            if (total == 0)
            {
                return;
            }

            string loading = "";
            switch (currentState)
            {
                case Core.VersionMgr.UpdateState.preDownload:
                    loading = string.Format("{0}{1}", state, ((float)cur / total * 100f).ToString("F1") + "%");
                    break;
                case Core.VersionMgr.UpdateState.loadDBFile:
                    loading = string.Format("{0}{1}/{2}{3}", state, (cur / unit).ToString(unitDes), (total / unit).ToString(unitDes), totalDes);
                    break;
                case Core.VersionMgr.UpdateState.loadPreFiles:
                    if (vm.GetDeliverState() == DeliverServerEnum.Check)
                    {
                        loading = "";
                    }
                    else
                    {
                        loading = string.Format("{0}{1}/{2}", state, cur, total);
                    }
                    break;
            }

            if (_loadPanel)
            {
                _loadPanel.SetLoading(loading);
                _loadPanel.SetSliderValue((float)cur / total);
            }
        }

        void Error(Core.VersionMgr.ErrorType type, string error)
        {
            // Network errors return without a dialog while the engine's net check is on and below
            // its limit. Before fonts finish decoding, the dialog is queued on the language-load
            // callback, so it appears only when OnDecodeFont or StartShowLoad fires that callback.
            Logger.LogError(string.Format("AssetsBehaviour.Error() type:{0},error:{1}", type, error));

            if (type == Core.VersionMgr.ErrorType.net && Engine.instance.isNeedCheckNet && Engine.instance.CheckIsCheckNetNotMax())
            {
                return;
            }

            if (!instance.isCompleteDecodeFont)
            {
                GameConfig.instance.AddLanguageLoadCallback(new Action(() =>
                {
                    ShowError(type, error);
                }));
                return;
            }

            ShowError(type,error);
        }

        /// <summary>
        /// net errors get the reconnect text, other errors show the raw error string, and any
        /// remaining type gets the NotEnough text. OK restarts the whole update through
        /// StartUpdate; the second button quits.
        /// </summary>
        void ShowError(Core.VersionMgr.ErrorType type, string error)
        {
            string msg = type == Core.VersionMgr.ErrorType.net ? GameConfig.instance.GetLanguageById(LanguageId.Reconnet) : GameConfig.instance.GetLanguageById(LanguageId.NotEnough);
            if (type == Core.VersionMgr.ErrorType.other)
            {
                msg = error;
            }

            Confirm(GameConfig.instance.GetLanguageById(LanguageId.Notice), msg, "", StartUpdate, QuitApp, true, GameConfig.instance.GetLanguageById(LanguageId.Confirm), GameConfig.instance.GetLanguageById(LanguageId.ExitGame));

        }

        void Complete()
        {
            Debug.Log("AssetsBehaviour:Complete()");
            // A recheck from the running game hands back to its caller instead of starting the
            // game again.
            if (reUpdate)
            {
                reUpdate = false;
                if (reCheckCB != null) reCheckCB();
            }
            else
            {
                Engine.instance.StartUp();
            }
            // Cleared so a later done or error state does not report timing against this run's
            // start.
            startUpdateTime = 0;
        }

        public string GetVersion()
        {
            return vm.GetShowVersion();
        }

        /// <summary>
        /// Shows a one-button dialog. An existing one is destroyed first; if a load is still in
        /// flight the new request is dropped, so the pending dialog wins. isupdate picks depth 160
        /// over 51, and an empty txtOk falls back to the localized Confirm text.
        /// </summary>
        public static void Alert(string title, string msg, Action onOk, bool isupdate, string txtOk = "")
        {
            UnityEngine.Debug.Log("Alert() title:"+title+",msg:"+msg);
            //先销毁已有的界面
            if (alertGo != null)
            {
                GameObject.Destroy(alertGo);
                alertGo = null;
            }
            if (loadAlertAid != -1)  //正在加载
            {
                return;
            }

            Action<GameObject> cb = (GameObject go) =>
            {
                loadAlertAid = -1;
                go.transform.Find("trsContent/txt_title").GetComponent<UILabel>().text = title;
                go.transform.Find("trsContent/txt_label").GetComponent<UILabel>().text = msg;

                if (string.IsNullOrEmpty(txtOk))
                {
                    txtOk = GameConfig.instance.GetLanguageById(LanguageId.Confirm);
                }
                go.transform.Find("trsContent/btn_ok/Label").GetComponent<UILabel>().text = txtOk;
                go.GetComponent<UIPanel>().depth = isupdate ? alertDepth : alertDepth2;

                // logFlg belongs to this dialog, so the log panel opens on every fifth title click
                // and the count starts over for each new Alert.
                int logFlg = 0;

                //连点标题5次打开日志界面
                go.transform.Find("trsContent/txt_title").GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                {
                    logFlg = logFlg + 1;
                    if (logFlg == 5)
                    {
                        Engine.instance.ShowLogPanel();
                        logFlg = 0;
                    }
                }));

                go.transform.Find("trsContent/btn_ok").GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                    loadAlertAid = -1;
                    GameObject.Destroy(go);
                    if (onOk != null) onOk();
                }));

                alertGo = go;
            };

            loadAlertAid = Resourcer.GetAsync("MAIN", "UI_LoadConfirmPanel", Scene.instance.uiLayer2D, cb);
            Logger.LogWarning("Alert()" + loadAlertAid);
        }

        /// <summary>
        /// Two-button dialog with the same replace-then-drop-while-loading rule as Alert. A null
        /// okTxt or cannelTxt keeps the prefab's label. Each button clears the load id, destroys
        /// the dialog, then calls its action.
        /// </summary>
        public static void Confirm(string title, string msg, string msg2, Action onOk, Action onCancel, bool isupdate, string okTxt, string cannelTxt)
        {
            UnityEngine.Debug.Log("AssetsBehaviour.Confirm() title:" + title + ",msg:" + msg + ",msg2:" + msg2 +",okTxt:"+okTxt+",cannelTxt:"+cannelTxt+",isupdate:"+isupdate);
            if (confirmGo != null)
            {
                GameObject.Destroy(confirmGo);
                confirmGo = null;
            }
            if (loadConfirmAid != -1)  //正在加载
            {
                return;
            }

            Action<GameObject> cb = (GameObject go) =>
            {
                loadConfirmAid = -1;
                Transform trsTitle = go.transform.Find("trsContent/txt_title");
                trsTitle.GetComponent<UILabel>().text = title;
                go.transform.Find("trsContent/txt_label").GetComponent<UILabel>().text = msg;
                go.transform.Find("trsContent/txt_label2").GetComponent<UILabel>().text = msg2;

                if(okTxt!=null)
                   go.transform.Find("trsContent/btn_ok/Label").GetComponent<UILabel>().text = okTxt;

                if (cannelTxt != null)
                    go.transform.Find("trsContent/btn_cancel/Label").GetComponent<UILabel>().text = cannelTxt;

                go.GetComponent<UIPanel>().depth = isupdate ? alertDepth : alertDepth2;

                go.transform.Find("trsContent/btn_ok").GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                    loadConfirmAid = -1;
                    GameObject.Destroy(go);
                    if (onOk != null) onOk();
                }));

                go.transform.Find("trsContent/btn_cancel").GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                    loadConfirmAid = -1;
                    GameObject.Destroy(go);
                    if (onCancel != null) onCancel();
                }));
                
                // Adds a 200×40×20 collider to the title when it has none, so the title receives
                // clicks for the log switch.
                if (trsTitle != null)
                {
                    BoxCollider bCollider = trsTitle.gameObject.GetComponent<BoxCollider>();
                    if (bCollider == null)
                    {
                        bCollider = trsTitle.gameObject.AddComponent<BoxCollider>();
                    }
                    bCollider.center = new Vector3(0, 0, 0);
                    bCollider.size = new Vector3(200, 40, 20);

                    // changeLogFlag is static, so clicks add up across Confirm dialogs. It is
                    // checked before being incremented: starting from 0, the sixth click enables
                    // all logs and the eleventh turns on the GUI log and wraps to 1. Later cycles
                    // then enable logs on the fifth click and the GUI log on the tenth.
                    UIEventListener.Get(trsTitle.gameObject).onClick = (GameObject t) => {
                        if (changeLogFlag == 5)
                        {
                            GameConfig.instance.SetAllLogStatus(true);
                        }
                        if (changeLogFlag == 10)
                        {
                            Engine.isShowGUILog = true;
                            changeLogFlag = 0;
                        }
                        changeLogFlag++;

                        Debug.Log("AssetsBehaviour.Confirm() changeLogFlag: " + changeLogFlag);
                    };
                }

                // Counts the same way as the log switch. The sixth click from the start deletes
                // the cached URL files, then the counter wraps to 1, so each later deletion takes
                // five clicks.
                go.transform.Find("trsContent/btn_changeurl").GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
                {
                    if (changeUrlFlag == 5)
                    {
                        DeleteUrlFile();
                        changeUrlFlag = 0;
                    }
                    changeUrlFlag = changeUrlFlag + 1;
                }));

                confirmGo = go;
            };

            loadConfirmAid = Resourcer.GetAsync("MAIN", "UI_LoadConfirmPanel2", Scene.instance.uiLayer2D, cb);
        }

        /**删除cache下的地址*/
        public static void DeleteUrlFile()
        {
            // The three cache paths are built on the first call and kept in the static array.
            if (path[1] == null)
            {
                path[0] = AssetConst.localCacheURI + "versionFileURL.txt";
                path[1] = AssetConst.localCacheURI + "sourcesUpdateURL.txt";
                path[2] = AssetConst.localCacheURI + "hostURL.txt";
            }

            // Set if any of the three files existed and was deleted; it only picks the tip text.
            bool isDeleteSuccess = false;
            for (int i = 0; i < path.Length; i++)
            {
                if (FileTool.IsExistFile(path[i]))
                {
                    FileTool.DeleteFile(path[i]);
                    Logger.LogWarning(string.Format("file {0} is delete success!", path[i]));
                    isDeleteSuccess = true;
                }
                else
                {
                    Logger.LogWarning(string.Format("file {0} is not exist!", path[i]));
                }
            }

            // A tip panel reports the result and is destroyed one second after it appears; a null
            // load result is ignored.
            Resourcer.GetAsync("GUI/ProSampleGetTip", "UI_TipFlyPanel", Scene.instance.uiLayer2D, (GameObject go) => {
                if (go == null)
                {
                    return;
                }
                UILabel txtLabel = go.transform.Find("trsContent/tip/item/txtLabel").GetComponent<UILabel>();
                if (txtLabel != null)
                {
                    if (isDeleteSuccess)
                    {
                        txtLabel.text = "delete address file is successed!!";
                    }
                    else
                    {
                        txtLabel.text = "need delete address file is empty!!";
                    }
                }
                GameObject.Destroy(go, 1f);
            }, false, Resourcer.LoadPriority.AsyncLow);
        }

        /// <summary>
        /// Cancels both dialog loads in flight and destroys any shown dialog; onOk and onCancel are
        /// not called.
        /// </summary>
        public static void ClearWindow()
        {
            if (loadAlertAid != -1)
            {
                Resourcer.RemoveAsync(loadAlertAid);
                loadAlertAid = -1;
            }

            if (loadConfirmAid != -1)
            {
                Resourcer.RemoveAsync(loadConfirmAid);
                loadConfirmAid = -1;
            }

            if (alertGo)
            {
                GameObject.Destroy(alertGo);
            }

            if (confirmGo)
            {
                GameObject.Destroy(confirmGo);
            }
        }

        /// <summary>
        /// Call once per frame after Init. While reClearFlg is positive it only counts down and
        /// nothing else is stepped. Set to 2, the first tick drops it to 1 and runs ClearGame, and
        /// the next drops it to 0 and runs ReStartGame. Larger values first spend ticks doing
        /// nothing.
        /// </summary>
        public void Step()
        {
            if (vm == null || am == null)
                return;

            if (reClearFlg > 0)
            {
                reClearFlg--;
                if (reClearFlg == 1)
                {
                    ClearGame();
                }
                else if (reClearFlg == 0)
                {
                    ReStartGame();
                }
                return;
            }

            // While the SDK asks to stop game updates, all stepping pauses except in the
            // checkServerDeliver state.
            if (SDKHelper.instance != null && SDKHelper.instance.isNeedStopGameUpdate && VersionMgr.instance.state != Core.VersionMgr.UpdateState.checkServerDeliver)
            {
                return;
            }

            vm.Step();
            am.Step();
            Core.Utilities.Resourcer.Step();

            // loadingPanelStatus is public; a panel still alive after the status goes back to None
            // is destroyed here.
            if (_loadPanel && loadingPanelStatus == LoadingPanelStatus.LoadingPanel_None)
            {
                DestroyLoadPanel();
            }
        }

        /// <summary>
        /// Clears engine game state, loaded assets and queued thread work, and lets OnDecodeFont
        /// run again.
        /// </summary>
        void Clear()
        {
            Engine.instance.ClearGame(0);
            am.Clear();
            Threader.Clear();
            initFont = false;
        }

        /// <summary>
        /// Shuts down the version manager and the thread queue; the panels and dialogs are left as
        /// they are.
        /// </summary>
        public void Quit()
        {
            vm.Clear();
            Threader.Clear();
        }
    }
