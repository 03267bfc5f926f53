/*
 * Keeps one persistent loader that switches scenes through a coroutine. It first shows the
 * "Loading" scene, downloads the target scene's bundle through AssetMgr when local assets are off,
 * and then loads the target additively with activation held back. It reports progress along the
 * way and finally calls the caller's callback with the map id. The first half of the progress
 * range covers the bundle download and the second half the scene load.
 */
using Core;
using Core.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Branobex.Scene;

public class SceneLoader : MonoBehaviour
{
    private static SceneLoader _instance;
    public static SceneLoader instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// A second instance removes only this component, leaving its GameObject; the first instance is
    /// kept across scene loads.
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
    }

    #region private data
    private AsyncOperation asyncObject;
    private float process;
    private GameObject _goLight;
    private Action<int> loadingAction;
    private bool checkLoading;
    private int _mapId;
    private WaitForEndOfFrame _waitForEndOfFrame = new WaitForEndOfFrame();
    #endregion

    #region public api

    /// <summary>
    /// The callback and map id are stored in fields, so a second call before the first load ends
    /// replaces them for both coroutines.
    /// </summary>
    public void GotoScene(string levelName, Action<int> callBack, Action<float> onProgress, int mapId)
    {
        loadingAction = callBack;
        _mapId = mapId;
        StartCoroutine(_LoadScene(levelName, onProgress));
    }

    #endregion

    IEnumerator _LoadScene(string levelName, Action<float> onProgress)
    {
        yield return _waitForEndOfFrame;
        SceneManager.LoadLevel("Loading");
        yield return null;
        // flg stays 1 when assets are local and becomes 0.5 once the bundle path runs, and the
        // later CleanSceneBundle call depends on it. For example, bundle progress 0.6 is reported
        // as 0.3.
        float flg = 1;
        if (!GameConfig.instance.useLocalAssets)
        {
            Core.AssetMgr.instance.DestroyLastScene();
            yield return null;
            {
                float progress = 0;
                flg = 0.5f;
                bool completed = false;
                Core.AssetMgr.instance.LoadUpdateScene(levelName, (gress) =>
                {
                    progress = gress;
                }, (UnityEngine.Object obj, bool success) =>
                {
                    completed = true;
                });
                while (!completed)
                {
                    if (onProgress != null)
                    {
                        onProgress(progress * flg);
                    }
                    yield return _waitForEndOfFrame;
                }
            }
            yield return _waitForEndOfFrame;
        }
        asyncObject = SceneManager.LoadLevelAdditiveAsync(levelName);
        if (asyncObject == null)
        {
            Debug.LogError("Scene load failed: " + levelName);
            yield break;
        }

        int displayProgress = 0;
        // Unity holds the async load at 0.9 while activation is off, and the outer loop turns
        // activation on once that point is reached. Meanwhile the inner loop moves the shown value
        // one percent per frame, so 40 gives 0.5 * 0.4 + 0.5 = 0.7. With local assets, reporting
        // therefore starts at 0.5.
        asyncObject.allowSceneActivation = false;
        while (!asyncObject.isDone)
        {
            if (asyncObject.progress >= 0.9f) { asyncObject.allowSceneActivation = true; }
            while (displayProgress <= 90 && asyncObject.progress < 0.9)
            {
                if (asyncObject.progress >= 0.9f) { displayProgress += 5; } else { displayProgress++; }
                var value = (float)displayProgress / 100;
                if (onProgress != null)
                {
                    onProgress(value * 0.5f + 0.5f);
                }
                yield return _waitForEndOfFrame;
            }
            yield return _waitForEndOfFrame;
        }

        if (onProgress != null)
        {
            onProgress(1);
        }
        yield return _waitForEndOfFrame;
        while (!asyncObject.isDone)
        {
            yield return _waitForEndOfFrame;
        }
        if (flg != 1)
        {
            Core.AssetMgr.instance.CleanSceneBundle();
        }

        yield return _waitForEndOfFrame;
        CombineGO(GameObject.Find("Scene"));
        yield return _waitForEndOfFrame;
        Core.AssetMgr.instance.GC(true);
        yield return _waitForEndOfFrame;
        if (loadingAction != null)
        {
            loadingAction(_mapId);
            loadingAction = null;
        }
    }

    /// <summary>
    /// Static-batches everything under go, but only when the device reports at least 1500 MB of
    /// system memory; a missing go is skipped.
    /// </summary>
    public void CombineGO(GameObject go)
    {
        //内存1.5G以上 才进行操作
        if (SystemInfo.systemMemorySize < 1500) { return; }
        if (go)
        {
            StaticBatchingUtility.Combine(go);
        }
    }

    /// <summary>
    /// The light prefab is loaded only on the first activation, so turning it off before that does
    /// nothing.
    /// </summary>
    public void SetLightActive(bool active)
    {
        if ((_goLight == null) && active)
        {
            _goLight = Resourcer.Get("Prefabs/Others", "Directional_light");
        }
        if (_goLight != null)
        {
            _goLight.SetActive(active);
        }
    }
}
