/*
 * Chooses which bundle list the game loads by comparing version numbers. LoadVersion must finish
 * first, because LoadConfig reads _version.versionValue. LoadConfig then prefers the cached
 * config, then the config shipped in Resources, and downloads only when both are older than that
 * version. Network steps run as coroutines on Engine.instance and answer through the callbacks. A
 * downloaded config is cached, so a later LoadConfig can take the first branch, and
 * GetVersionBundle searches whichever list was chosen.
 */
using System;
using System.Collections;
using BELMETO.LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

public class VersionManager
{
    private const string _LOCAL_CACHE_CONFIG = "version_config.dat";
    private const string _LOCAL_RES_CONFIG = "MAIN/config";
    private const string _VERSION_FILE_NAME = "version.txt";
    private const string _CONFIG_FILE_NAME = "config.txt";
    private VersionConfig _version;
    private VersionBundle[] _shouldLoadBundles;

    public VersionConfig version
    {
        get { return _version; }
    }

    public VersionBundle[] shouldLoadBundles
    {
        get { return _shouldLoadBundles; }
    }

    /// <summary>
    /// Built by the static initializer while _instance is still null, so the constructor's guard
    /// lets this one instance through and throws on any other construction.
    /// </summary>
    private static VersionManager _instance = new VersionManager();

    public static VersionManager instance
    {
        get { return _instance; }
    }

    private VersionManager()
    {
        if (_instance != null)
        {
            throw new UnityException("Error: Please use instance to get VersionManager.");
        }
    }
    public void LoadVersion(Action onComplete, Action onError)
    {
        Engine.instance.StartCoroutine(_LoadVersion(onComplete, onError));
    }

    private IEnumerator _LoadVersion(Action onComplete, Action onError)
    {
        var url = "";
        var loader = UnityWebRequest.Get(url);
        Util.AddCertificatesSignedWithASpecificPublicKey(loader);
        yield return loader.SendWebRequest();
        if (string.IsNullOrEmpty(loader.error))
        {
            _version = JsonMapper.ToObject<VersionConfig>(loader.downloadHandler.text);
            if (onComplete != null) onComplete();
        }
        else
        {
            Logger.LogError(url + " : " + loader.error);
            if (onError != null) onError();
        }

        loader.Dispose();
    }

    /// <summary>
    /// A local config is accepted when its versionValue is at least the remote one: a cache at 5
    /// against a remote 4 is used as is, while a cache at 3 falls through. Here both callbacks are
    /// called without null checks.
    /// </summary>
    public void LoadConfig(Action onComplete, Action onError)
    {
        var configLocal = _Read(_LOCAL_CACHE_CONFIG);
        if (configLocal != null && configLocal.versionValue >= _version.versionValue)
        {
            _shouldLoadBundles = configLocal.bundles;
            onComplete();
            return;
        }

        // Reached when the cache file is missing, unreadable, unparsable or older than the remote
        // version.
        var asset = Resources.Load<TextAsset>(_LOCAL_RES_CONFIG);
        if (asset != null && !string.IsNullOrEmpty(asset.text))
        {
            configLocal = JsonMapper.ToObject<VersionBundleConfig>(asset.text);
            if (configLocal.versionValue >= version.versionValue)
            {
                _shouldLoadBundles = configLocal.bundles;
                onComplete();
                return;
            }

            // LoadConfig returns before the download ends; a callback fires later from the
            // coroutine.
            Engine.instance.StartCoroutine(_LoadConfig(onComplete, onError));
        }
        else
        {
            Logger.LogError("读取本地config文件失败");
            onError();
        }
    }

    private IEnumerator _LoadConfig(Action onComplete, Action onError)
    {
        var url = "";
        var loader = UnityWebRequest.Get(url);
        Util.AddCertificatesSignedWithASpecificPublicKey(loader);
        yield return loader.SendWebRequest();
        if (string.IsNullOrEmpty(loader.error))
        {
            var config = JsonMapper.ToObject<VersionBundleConfig>(loader.downloadHandler.text);
            _shouldLoadBundles = config.bundles;
            // The callback runs before the cache write, and _Write only logs its errors, so a
            // failed write still leaves the new bundles in use.
            if (onComplete != null) onComplete();
            _Write(_LOCAL_CACHE_CONFIG, config);
        }
        else
        {
            Logger.LogError(loader.error);
            if (onError != null) onError();
        }

        loader.Dispose();
    }

    /// <summary>
    /// Returns the first bundle with a matching id, or null when none matches or no list has been
    /// chosen yet.
    /// </summary>
    public VersionBundle GetVersionBundle(string id)
    {
        if (_shouldLoadBundles == null)
        {
            Logger.LogError("VersionManager:GetVersion - Not exist VersionConfig");
            return null;
        }

        return Array.Find(_shouldLoadBundles, it => it.id == id);
    }

    /// <summary>
    /// Returns null for a missing file or for any read or parse exception.
    /// </summary>
    private VersionBundleConfig _Read(string url)
    {
        var path = GameConfig.instance.cachePath + url;
        try
        {
            if (System.IO.File.Exists(path))
            {
                var sr = System.IO.File.OpenText(path);
                var data = sr.ReadToEnd();
                sr.Close();

                return JsonMapper.ToObject<VersionBundleConfig>(data);
            }
        }
        catch (Exception e)
        {
            Logger.LogError("VersionManager:Read - " + "Error: " + e.Message);
            return null;
        }

        return null;
    }

    private void _Write(string url, VersionBundleConfig config)
    {
        var path = GameConfig.instance.cachePath + url;
        try
        {
            System.IO.StreamWriter sw;
            var file = new System.IO.FileInfo(path);
            if (!file.Exists)
            {
                // A path without '/' makes LastIndexOf return -1, so Substring throws and the
                // catch below only logs it.
                var dirName = path.Substring(0, path.LastIndexOf('/'));
                if (!System.IO.Directory.Exists(dirName))
                {
                    System.IO.Directory.CreateDirectory(dirName);
                }

                sw = file.CreateText();
            }
            else
            {
                file.Delete();
                file = new System.IO.FileInfo(path);
                sw = file.CreateText();
            }

            var jsonStr = JsonMapper.ToJson(config);
            sw.Write(jsonStr);
            sw.Close();
            sw.Dispose();
        }
        catch (Exception e)
        {
            Logger.LogError("VersionManager:Write - " + "Error: " + e.Message);
        }
    }
}
