/*
 * Drives the loading screen. On wake it wires a hidden tap counter on the build-time label, starts
 * loading the rotating background set and clears the status text. On start it fills the localized
 * tips, fetches a certificate text over HTTP, wires two more tap counters on the version labels,
 * shows the custom background and applies the update state. Progress and text arrive later from
 * callers through SetSliderValue, SetVersion and SetLoading, while Update swaps background images
 * on a timer once every extra texture has loaded. The custom background texture is cached on
 * AssetsBehaviour.instance so a later panel reuses it, and OnDestroy clears that cache.
 */
using System;
using UnityEngine;
using Core;
using Core.Utilities;
using System.Collections.Generic;
using BELMETO.LitJson;

public class LoadingPanel : MonoBehaviour
{
    public static string BackEffectPath = "ui_loading_A";

    #region Public member data
    public UISlider _slider;
    public Transform _highLight;
    public UISprite _highSprite;

    public UILabel curVersionTip;
    public UILabel newVersionTip;
    public UILabel gameTip;
    public UILabel version;
    public UILabel timeVersion;
    public UILabel newVersion;
    public UILabel stateDes;
    public UILabel Certificate;
    public UITexture bg;
    public UITexture bgNew;

    public List<Transform> uiEffectList = new List<Transform>();
    #endregion

    #region Private member data
    /// <summary>
    /// Five background slots. Slot 0 is the texture already on bg, so only slots 1 to 4 are loaded,
    /// from "LoadBg/loadingbg1" through "LoadBg/loadingbg4".
    /// </summary>
    int imgTotal = 5;
    /// <summary>
    /// Seconds each background stays up before Update swaps it, compared against the difference of
    /// two GetTimeStamp readings.
    /// </summary>
    double showTime = 5;
    /// <summary>
    /// Number of taps on the build-time or current-version label that unlocks the GUI log or full
    /// logging; the clear-cache label uses a fixed 3 instead.
    /// </summary>
    public int triggerNum = 3;
    #endregion

    public bool isNormalLoader
    {
        set
        {
            // Setting true hides the version, new-version and status labels, and false shows them;
            // the property has no getter.
            bool flag = !value;

            version.gameObject.SetActive(flag);
            newVersion.gameObject.SetActive(flag);
            stateDes.gameObject.SetActive(flag);
        }
    }

    #region Public override member functions
    public const string defaultBgTex = "LoadBg/bg01";
    Transform loadEffect;
    string _texPath;
    private bool isStart = false;
    private float currTime;

    private double timeSpan;
    Texture2D[] launchTexture;
    int loadedImgTotal;
    int curImgIdx;
    bool isDestroy = false;
    int guiLogCount;
    /// <summary>
    /// Counts taps on the build-time label. Because the counter is never reset, every tap from the
    /// triggerNum-th on sets Engine.isShowGUILog again.
    /// </summary>
    void OnClick_timeVersion(GameObject go)
    {
        guiLogCount++;
        Debug.Log("LoadingPanel.OnClick_timeVersion()  guiLogCount:" + guiLogCount.ToString());
        if (guiLogCount < triggerNum)
        {
            return;
        }
        Debug.Log("LoadingPanel.OnClick_timeVersion() isShowGUILog = true");
        Engine.isShowGUILog = true;
    }
    void Awake()
    {
        if (timeVersion != null)
        {
            timeVersion.text = VersionMgr.instance.GetVersionTime() + SDKHelper.instance.GetAppVersion();
            BoxCollider bc = timeVersion.gameObject.GetComponent<BoxCollider>();
            if (bc == null)
            {
                bc = timeVersion.gameObject.AddComponent<BoxCollider>();
            }
            // Gives the label a fixed 300 by 100 hit box shifted 70 units left, whatever its text;
            // UIEventListener clicks need a collider on the object.
            bc.center = new Vector3(-70, 0, 0);
            bc.size = new Vector3(300, 100, 0);
            UIEventListener.Get(timeVersion.gameObject).onClick = OnClick_timeVersion;
        }
        // Starts the asynchronous background loads before Start runs, then blanks the status text.
        // SetLoading dereferences stateDes directly, so it must be assigned in the inspector.
        StartChangeBg();
        SetLoading("");
    }

    void Start()
    {
        if (curVersionTip != null)
        {
            curVersionTip.text = GameConfig.instance.GetLanguageById(LanguageId.CurVersionTip);
        }

        if(newVersionTip != null)
        {
            newVersionTip.text = GameConfig.instance.GetLanguageById(LanguageId.NewVersionTip);
        }

        if (gameTip != null)
        {
            gameTip.text = GameConfig.instance.GetLanguageById(LanguageId.GameTip);
        }

        // gameTip is checked for null here, like the blocks above.
        if (gameTip != null && SDKHelper.instance != null && SDKHelper.instance.GetIsNotShowScreenTimeTip() == true)
        {
            gameTip.gameObject.SetActive(false);
        }

        // When no effects were assigned, the running effect under the slider thumb becomes the
        // only entry, so SetUIEffectEnable has something to toggle.
        if (uiEffectList != null && uiEffectList.Count == 0)
        {
            if (_slider != null)
            {
                Transform tResreshEffect = _slider.transform.Find("ThumbNodePanel/ThumbNode/Thumb/ui_run");
                uiEffectList.Add(tResreshEffect);
            }
        }

        if (Certificate != null)
        {
            Certificate.text = "";

            // The certificate text comes from the platform host, keyed by the SDK's sub-channel
            // id. The label stays empty until a reply with status 1 arrives, and the "info" field
            // of its JSON then becomes the text.
            string url = GameConfig.instance.platformData.host + "server/getCertificate?sub_channel_id=" + SDKHelper.instance.GetSubChannelId();
            // The try covers only starting the request; the callback runs later, outside it.
            try
            {
                Action<int, object, string> cb = delegate (int status, object obj, string error)
                {
                    if (status == 1)
                    {
                        JsonData jd = JsonMapper.ToObject((string)obj);
                        Certificate.text = jd["info"].ToString();
                    }
                };
                Engine.instance.StartRequestText(url, cb);
            }
            catch
            {
                Certificate.text = "";
            }
        }

        AddClickToCurrVersion();
        AddClickToLastVersion();

        // Runs after the labels are set up. The deliver-state check in SetState is wrapped, so a
        // failure there is only logged.
        ChangeBgNew();

        try
        {
            SetState(VersionMgr.instance.state);
        }
        catch (System.Exception exc)
        {
            Logger.LogError(exc);
        }

    }
    /// <summary>
    /// Shows the custom loading background on bgNew, looking it up under
    /// "trsContent/ui_loading_A/TextureNew" when it is not assigned. A texture already cached on
    /// AssetsBehaviour.instance is reused at once. Otherwise the copy in localCacheURI wins over
    /// the one in localStreamURI, and bgNew stays disabled until the RGBA32 load completes and
    /// stores the texture in that cache.
    /// </summary>
    void ChangeBgNew()
    {
        if (bgNew == null)
        {
            bgNew = UIUtil.GetChildByName(transform, "trsContent/ui_loading_A/TextureNew").GetComponent<UITexture>();
        }
        if(bgNew == null)
        {
            return;
        }

        if (AssetsBehaviour.instance.loadBgTexture != null)
        {
            Logger.LogWarning("loadBgTexture is have laoded");
            bgNew.mainTexture = AssetsBehaviour.instance.loadBgTexture;
            return;
        }

        string path = AssetConst.localStreamURI + GameConfig.instance.loadBgName;
        string localPath = AssetConst.localCacheURI + GameConfig.instance.loadBgName;

        if (FileTool.IsExistFile(localPath))
        {
            path = localPath;
        }

        if (FileTool.IsExistFile(path, "and/" + GameConfig.instance.loadBgName))
        {
            bgNew.enabled = false;
            Action<Texture2D> loadComplete = (Texture2D tex) =>
            {
                bgNew.enabled = true;
                AssetsBehaviour.instance.loadBgTexture = tex;
            };
            Util.SetTexture2DFromAllPath(bgNew.width, bgNew.height, "RGBA32", path, bgNew, loadComplete);
        }
    }

    /// <summary>
    /// Makes the child named "version" under the version label tappable, with a 400 by 40 box
    /// raised 40 units, and sends its taps to OnClick_currVersionTip. The version field must be
    /// assigned.
    /// </summary>
    public void AddClickToCurrVersion()
    {
        Transform tr = version.gameObject.transform.Find("version");
        if(tr != null)
        {
            BoxCollider bc = tr.gameObject.GetComponent<BoxCollider>();
            if (bc == null)
            {
                bc = tr.gameObject.AddComponent<BoxCollider>();
            }
            bc.center = new Vector3(0, 40, 0);
            bc.size = new Vector3(400, 40, 20);
            UIEventListener.Get(tr.gameObject).onClick = OnClick_currVersionTip;
        }
    }
    /// <summary>
    /// Works like AddClickToCurrVersion for the new-version label, but the box is lowered 20 units
    /// and taps go to OnClick_lastVersionTip.
    /// </summary>
    public void AddClickToLastVersion()
    {
        Transform tr = newVersion.gameObject.transform.Find("version");
        if (tr != null)
        {
            BoxCollider bc = tr.gameObject.GetComponent<BoxCollider>();
            if (bc == null)
            {
                bc = tr.gameObject.AddComponent<BoxCollider>();
            }
            bc.center = new Vector3(0, -20, 0);
            bc.size = new Vector3(400, 40, 20);
            UIEventListener.Get(tr.gameObject).onClick = OnClick_lastVersionTip;
        }
    }
    public int logCount = 0;
    public int clearCount = 0;
    public bool isLog = false;
    public bool isClear = false;

    /// <summary>
    /// From the triggerNum-th tap on, turns on every log through GameConfig.SetAllLogStatus and
    /// sets isLog.
    /// </summary>
    void OnClick_currVersionTip(GameObject go)
    {
        logCount++;
        Debug.Log("LoadingPanel.OnClick_lastVersionTip() isClear = true logCount:"+ logCount.ToString());
        if(logCount < triggerNum)
        {
            return;
        }
        GameConfig.instance.SetAllLogStatus(true);
        Debug.Log("LoadingPanel.OnClick_currVersionTip() isLog = true");
        isLog = true;
    }
    /// <summary>
    /// From the third tap on, sets isClear and deletes the cached hostURL.txt, sourcesUpdateURL.txt
    /// and versionFileURL.txt under localCacheURI, each only if present. The count is fixed at 3
    /// regardless of triggerNum.
    /// </summary>
    void OnClick_lastVersionTip(GameObject go)
    {
        clearCount++;
        Debug.Log("LoadingPanel.OnClick_lastVersionTip() isClear = true clearCount:"+ clearCount.ToString());
        if (clearCount < 3)
        {
            return;
        }
        isClear = true;
        string hURL = AssetConst.localCacheURI + "hostURL.txt";
        if (FileTool.IsExistFile(hURL))
        {
            FileTool.DeleteFile(hURL);
        }
        string sUpdateURL = AssetConst.localCacheURI + "sourcesUpdateURL.txt";
        if (FileTool.IsExistFile(sUpdateURL))
        {
            FileTool.DeleteFile(sUpdateURL);
        }
        string vFileURL = AssetConst.localCacheURI + "versionFileURL.txt";
        if (FileTool.IsExistFile(vFileURL))
        {
            FileTool.DeleteFile(vFileURL);
        }
    }
    /// <summary>
    /// Returns the texture at _texPath to UIUtil's pool, drops references and clears the shared
    /// custom background cache, so the next panel loads that background again.
    /// </summary>
    void OnDestroy()
    {
        if (_texPath != null)
        {
            UIUtil.RecycleTexture(_texPath);
        }
        _slider = null;
        _highLight = null;
        _highSprite = null;

        version = null;
        timeVersion = null;
        newVersion = null;
        stateDes = null;
        uiEffectList.Clear();
        AssetsBehaviour.instance.loadBgTexture = null;
    }
    #endregion

    #region Public member functions
    /// <summary>
    /// Maps progress 0 to 1 onto one full negative turn of the highlight and fades its sprite in
    /// over the first tenth. For example, 0.05 gives -18 degrees and alpha 0.5, and 0.25 gives -90
    /// degrees and alpha 1.
    /// </summary>
    public void SetSliderValue(float value)
    {
        _slider.value = value;
        _highLight.localEulerAngles = new Vector3(0, 0, -360 * value);
        _highSprite.alpha = value > 0.1 ? 1 : value * 10;
    }

    public void SetVersion(string ver, string newVer)
    {
        version.text = ver;

        newVersion.text = newVer;
    }

    public void SetLoading(string s)
    {
        stateDes.text = s;
    }

    /// <summary>
    /// Shows or hides each effect in uiEffectList; an empty list does nothing.
    /// </summary>
    public void SetUIEffectEnable(bool enable)
    {
        if (uiEffectList != null && uiEffectList.Count > 0)
        {
            foreach (Transform t in uiEffectList)
            {
                t.gameObject.SetActive(enable);
            }
        }
    }
    #endregion

    #region Private member functions
    /// <summary>
    /// While the deliver server is in the Check state, the slider is hidden and both version tips
    /// are cleared; in any other state the slider is shown.
    /// </summary>
    public void SetState(VersionMgr.UpdateState state)
    {
        if (VersionMgr.instance.GetDeliverState() == DeliverServerEnum.Check)
        {
            _slider.gameObject.SetActive(false);
            if (curVersionTip != null)
            {
                curVersionTip.text = "";
            }

            if (newVersionTip != null)
            {
                newVersionTip.text = "";
            }
            return;
        }
        else
        {
            _slider.gameObject.SetActive(true);
        }
    }
    #region 切换场景 背景图
    /// <summary>
    /// Requests slots 1 to imgTotal-1 asynchronously. Each completion increments loadedImgTotal
    /// before storing, so textures fill slots 1 upward in completion order. When the count reaches
    /// imgTotal-1 (4 here), StartChange starts the cycle.
    /// </summary>
    public void StartChangeBg()
    {
        if (imgTotal > 0)
        {
            Action<UnityEngine.Object, bool> loadComplete = (UnityEngine.Object obj, bool success) =>
            {
                loadedImgTotal++;
                launchTexture[loadedImgTotal] = (Texture2D)obj;
                if (loadedImgTotal >= imgTotal - 1)
                {
                    StartChange();
                }
            };
            string launchPath = "LoadBg/loadingbg";    //设置资源路径
            launchTexture = new Texture2D[imgTotal];     //设置数组长度
            //从第二张开始加载(默认有第一张了,所以少加载一张)
            for (int i = 1; i < imgTotal; i++)
            {
                UIUtil.GetTexture(launchPath + i, loadComplete);
            }
        }
    }
    /// <summary>
    /// Resets the index and the timer base and arms Update, with slot 0 as the starting position.
    /// </summary>
    private void StartChange()
    {
        currTime = 0;
        timeSpan = GetTimeStamp();
        curImgIdx = 0;
        isStart = true;
    }
    /// <summary>
    /// Seconds since 1970 in local time. Only differences between two readings are used, so the
    /// time zone offset cancels out.
    /// </summary>
    private double GetTimeStamp()
    {
        TimeSpan cha = (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0));
        return cha.TotalSeconds;//获得的时间戳（秒）
    }
    /// <summary>
    /// Every showTime seconds, advances the cycle. Slot 0 leaves the current texture as it is,
    /// slots 1 to 4 are set on bg, and then the index wraps. With imgTotal 5 a full cycle takes 25
    /// seconds, and the last image stays up through the slot 0 turn. If isDestroy is set, the cycle
    /// stops instead.
    /// </summary>
    void Update()
    {
        if (isStart && (GetTimeStamp() - timeSpan) >= showTime)
        {
            timeSpan = GetTimeStamp();
            if (isDestroy == true)
            {
                isStart = false;
                curImgIdx = imgTotal;
                return;
            }
            if (curImgIdx > 0)
            {
                bg.mainTexture = launchTexture[curImgIdx];
            }
            curImgIdx++;
            if (curImgIdx >= imgTotal)
            {
                curImgIdx = 0;
            }
            currTime = 0;
        }
    }
    #endregion
    #endregion
}
